/*
 * Runs a scripted play-through on the stub engine: load the menu, switch to level 1, set the input
 * axes, run frames, then touch each coin and key and finally the enemy, logging force, position,
 * score and keys left. Engine's shared state is GameObject.sceneObjects and SceneManager's static
 * fields. Load swaps in the objects Build makes and sends Awake to all of them before any gets
 * Start. Frame performs a pending scene request first, then updates each object, then drops
 * destroyed ones.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Engine;
using static UnityEngine.GameObject;

Load(0);
Find("Menu").GetComponent<ChangeScene>().SwitchScene(1);
Input.axes["Horizontal"] = 1;
Input.axes["Vertical"] = -0.5f;
// Frame loads a scene requested through SceneManager.LoadScene before it updates, so the level is
// built and updated in this one call.
Frame();
Frame();
Debug.Log($"Force {Find("Player").GetComponent<Rigidbody2D>().force}, enemy at {Find("Enemy").transform.position}");
foreach (var item in Items)
{
    Touch(item);
    Status(item.name);
}
Frame();
Status("Level 2");
Touch(Find("Enemy"));
Frame();

void Status(string what) => Debug.Log($"{what}: score {Manager.score}, keys left {Manager.mcGuffins}");

public static class Engine
{
    /// <summary>
    /// Picks the last active object tagged GameController; with none, the GetComponent call throws
    /// NullReferenceException.
    /// </summary>
    public static GameManager Manager => FindGameObjectWithTag("GameController").GetComponent<GameManager>();
    public static GameObject[] Items => sceneObjects.Where(g => g.name is "Coin" or "Key").OrderBy(g => g.name).ToArray();
    public static void Touch(GameObject other) => Find("Player").SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

    public static void Load(int index)
    {
        sceneObjects.RemoveAll(g => !g.keep);
        int kept = sceneObjects.Count;
        SceneManager.active = new(index);
        Debug.Log($"Scene {index}");
        Build(index);
        // New objects are appended, so skipping the kept count reaches exactly this scene's
        // objects; the list is copied before Awake, so objects instantiated during Awake are not
        // sent Awake again here but do get Start below.
        sceneObjects.Skip(kept).ToList().ForEach(g => g.SendMessage("Awake"));
        sceneObjects.Skip(kept).ToList().ForEach(g => g.SendMessage("Start"));
    }

    public static void Frame()
    {
        if (SceneManager.requested is int index)
        {
            // Cleared before loading so that a request made by the new scene's Awake or Start
            // survives until the next frame.
            SceneManager.requested = null;
            Load(index);
        }
        foreach (var g in sceneObjects.ToList())
        {
            g.SendMessage("FixedUpdate");
            g.SendMessage("Update");
        }
        sceneObjects.RemoveAll(g => g.destroyed);
    }

    static void Build(int index)
    {
        if (index == 0)
        {
            new GameObject("Menu").AddComponent<ChangeScene>();
            return;
        }
        new GameObject("GameManager") { tag = "GameController" }.AddComponent<GameManager>();
        var player = new GameObject("Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Move>().speed = 10;
        player.AddComponent<Collect>();
        player.AddComponent<GetCaught>();
        var enemy = new GameObject("Enemy").AddComponent<FollowTarget>();
        enemy.gameObject.AddComponent<Collider2D>();
        enemy.transform.position = new(6, 8, 0);
        enemy.follow = true;
        enemy.target = player.transform;
        enemy.speed = 5;
        Item("Key");
        var spawner = new GameObject("Spawner").AddComponent<ObjectSpawner>();
        spawner.spawnPoints = [new GameObject("Spawn point").transform, new GameObject("Spawn point").transform];
        spawner.objectPool = [Item("Coin"), Item("Key")];
        // Pool items leave the scene, so they get no Awake, Start or updates and Find and Items
        // skip them; they live on only as templates in objectPool.
        sceneObjects.RemoveAll(spawner.objectPool.Contains);
        var music = new GameObject("Music").AddComponent<RandomizeAudio>();
        music.AS = music.gameObject.AddComponent<AudioSource>();
        music.Audios = [new AudioClip { name = "Theme" }, new AudioClip { name = "Chase" }];
    }

    static GameObject Item(string name)
    {
        var item = new GameObject(name);
        item.AddComponent<Collider2D>();
        item.AddComponent<Collectable>().mcGuffin = name == "Key";
        return item;
    }
}
