/*
 * Keeps the score and the count of mcGuffins left across scene loads. statusCheck loads the next
 * scene once that count reaches zero, and NewGame returns to scene 0 with the counters cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public int score;
    public int currentCollectables;
    public int mcGuffins;

    void Awake()
    {
        // If another object already carries this object's tag, this copy disables and destroys
        // itself.
        if (GameObject.FindGameObjectsWithTag(tag).Length > 1)
        {
            gameObject.SetActive(false);
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void statusCheck()
    {
        if (mcGuffins <= 0)
        {
            nextLevel();
        }
    }

    public void nextLevel()
    {
        Debug.Log("next lv");
        SwitchScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void NewGame() {
        Debug.Log("you lost");
        SwitchScene(0);
        score = 0;
        currentCollectables = 0;
        mcGuffins = 0;
    }
    public void SwitchScene(int nextScene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(nextScene);
    }
}
