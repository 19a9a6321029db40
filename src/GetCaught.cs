/*
 * Restarts the game through the GameManager, found by the GameController tag, when its 2D trigger
 * meets an object with a FollowTarget component.
 */
using UnityEngine;

public class GetCaught : MonoBehaviour
{
    public GameObject gm;

    void Awake()
    {
        gm = GameObject.FindGameObjectWithTag("GameController");
        if (gm == null)
        {
            Debug.LogError("Can't find GameController");
        }
        if (gm.GetComponent<GameManager>() == null)
        {
            Debug.LogError("Can't find gameManager");
        }
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Only followers cause a loss; other colliders pass through.
        if (col.GetComponent<FollowTarget>() != null)
        {
            Debug.Log("Boo!");
            gm.GetComponent<GameManager>().NewGame();
        }
    }
}
