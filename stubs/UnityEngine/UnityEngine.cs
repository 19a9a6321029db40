// Stand-in for the Unity engine, which does not run here.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum Space { World }

public class Object
{
    public string name;
    /// <summary>
    /// Only sets a flag that Engine.Frame acts on; a component argument throws here, while Unity
    /// destroys just that component.
    /// </summary>
    public static void Destroy(Object obj) => ((GameObject)obj).destroyed = true;
    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;

    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        var copy = new GameObject(original.name);
        copy.transform.parent = parent;
        copy.transform.position = parent.position;
        foreach (Component part in original.components.Skip(1).Select(c => c.MemberwiseClone()))
        {
            part.gameObject = copy;
            copy.components.Add(part);
        }
        copy.SendMessage("Awake");
        return copy;
    }
}

public class GameObject : Object
{
    public static List<GameObject> sceneObjects = new();
    public List<Component> components = new();
    public Transform transform;
    public string tag;
    public bool activeSelf = true, keep, destroyed;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        sceneObjects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => sceneObjects.Find(g => g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).LastOrDefault();
    public static GameObject[] FindGameObjectsWithTag(string tag) => sceneObjects.Where(g => g.activeSelf && g.tag == tag).ToArray();

    /// <summary>
    /// Reaches inactive objects too and stays silent with no receiver; Unity skips inactive objects
    /// and by default logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(c =>
        c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? [] : [value]));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class AudioClip : Object { }

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;
    public void Translate(Vector3 translation, Space relativeTo) => position += translation;
}

public class Rigidbody2D : Component
{
    public Vector2 force;
    /// <summary>
    /// Replaces the stored force instead of adding it to the body as Unity does.
    /// </summary>
    public void AddForce(Vector2 force) => this.force = force;
}

public class AudioSource : Component
{
    public AudioClip clip;
    public void Play() => Debug.Log("Playing " + clip.name);
}

public record struct Vector2(float x, float y)
{
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static Vector3 Normalize(Vector3 v)
    {
        float length = System.MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        return length > 1e-5f ? v * (1 / length) : default;
    }
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02, while Unity's varies per frame.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
    public static void LogError(object message) => Log(message);
}
