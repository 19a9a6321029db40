/*
 * Flagged collectables add themselves to the GameManager's mcGuffins count when they wake; on
 * collection they take themselves back out, score a point and hide the object.
 */
using UnityEngine;

public class Collectable : MonoBehaviour
{
    public GameObject gm;
    public bool mcGuffin;

    private void Awake() {
        gm = GameObject.FindGameObjectWithTag("GameController");
        if (gm == null)
        {
            Debug.LogError("Can't find GameController");
        }
        if (gm.GetComponent<GameManager>() == null)
        {
            Debug.LogError("Can't find gameManager");
        }
        if(mcGuffin) {
            gm.GetComponent<GameManager>().mcGuffins++;
        }
    }

    public void getCollected()
    {
        if (mcGuffin)
        {
            gm.GetComponent<GameManager>().mcGuffins--;
        }
        gm.GetComponent<GameManager>().score++;
        // Runs after the decrement, so collecting the last mcGuffin brings the count to zero and
        // advances the level.
        gm.GetComponent<GameManager>().statusCheck();
        gameObject.SetActive(false);
    }
}
