// Stand-in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex);

public static class SceneManager
{
    public static int? requested;
    public static Scene active;
    public static void LoadScene(int index) => requested = index;
    public static Scene GetActiveScene() => active;
}
