/*
 * Checks the game with xUnit on the stub engine. xUnit builds a new GameTests for each test, and
 * the constructor clears the static sceneObjects list and loads level 1, so each test starts from
 * a freshly built level; tests in one class run one after another, which matters with this shared
 * static state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Engine;
using static UnityEngine.GameObject;

public class GameTests
{
    public GameTests()
    {
        sceneObjects.Clear();
        Load(1);
    }

    static int Index => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void PlayLoadsLevel()
    {
        Load(0);
        Find("Menu").GetComponent<ChangeScene>().SwitchScene(1);
        Frame();
        Assert.Equal(1, Index);
    }

    [Fact]
    public void AxesPushPlayer()
    {
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -0.5f;
        Frame();
        // The expected force is the axes (1, -0.5) scaled by the player's speed 10.
        Assert.Equal(new Vector2(10, -5), Find("Player").GetComponent<Rigidbody2D>().force);
    }

    [Fact]
    public void EnemyFollows()
    {
        var enemy = Find("Enemy").GetComponent<FollowTarget>();
        enemy.transform.position = new(0, 1, 0);
        Frame();
        enemy.follow = false;
        Frame();
        // The enemy at y 1 moves once toward the player at the origin by speed 5 times deltaTime
        // 0.02, giving 0.9; the second frame, with follow off, must leave it there.
        Assert.Equal(0.9, enemy.transform.position.y, 5);
    }

    [Fact]
    public void CaughtPlayerIsBackOnMenu()
    {
        var gm = Manager;
        Touch(Find("Enemy"));
        Frame();
        Assert.Equal((0, 0, 0), (gm.score, Index, gm.mcGuffins));
    }

    [Fact]
    public void SpawnerFillsPointsAndCountsKeys()
    {
        Assert.All(Find("Spawner").GetComponent<ObjectSpawner>().spawnPoints, point => Assert.Single(sceneObjects, g => g.transform.parent == point));
        // Pool templates are removed from sceneObjects, so only keys placed in the scene are
        // counted.
        Assert.Equal(sceneObjects.FindAll(g => g.name == "Key").Count, Manager.mcGuffins);
    }

    [Fact]
    public void MusicPlaysAClip()
    {
        var music = Find("Music").GetComponent<RandomizeAudio>();
        Assert.Contains(music.AS.clip, music.Audios);
    }

    [Fact]
    public void ItemsScoreAndLastKeyLoadsNextLevel()
    {
        var gm = Manager;
        var items = Items;
        foreach (var item in items)
        {
            Assert.Equal(1, Index);
            Touch(item);
            Assert.False(item.activeSelf);
            Frame();
        }
        Assert.Equal((2, items.Length), (Index, gm.score));
        Assert.Same(gm.gameObject, Find("Key").GetComponent<Collectable>().gm);
        Assert.Same(gm.gameObject, Assert.Single(sceneObjects, g => g.tag == "GameController"));
    }
}
