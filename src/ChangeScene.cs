/*
 * Loads a scene by its build index, replacing the current scene.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour
{
    public void SwitchScene(int nextScene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(nextScene);
    }
}
