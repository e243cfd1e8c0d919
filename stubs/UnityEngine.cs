// A stand-in for the Unity engine: only the members that src/ and the example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    /// <summary>
    /// Removes the object and everything under it at once, while Unity waits until the end of the
    /// frame; it also accepts only a GameObject, where Unity can destroy a single component.
    /// </summary>
    public static void Destroy(Object obj) => Engine.objects.RemoveAll(o => o.transform.Under(((GameObject)obj).transform));

    /// <summary>
    /// Unlike in Unity, the copy keeps neither the position, the scale nor the children of the
    /// original, and its Awake and Start never run.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(original.name + "(Clone)");
        foreach (Component c in original.components.Skip(1)) copy.components.Add((Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    bool active = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public Transform transform => (Transform)components[0];
    public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);
    public void SetActive(bool value) => active = value;
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public override string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponentsInChildren<T>() => Engine.objects.Where(o => o.transform.Under(transform)).SelectMany(o => o.GetComponents<T>()).ToArray();
}

public class Transform : Component
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Transform parent;
    public Transform Find(string name) => Engine.objects.FirstOrDefault(o => o.transform.parent == this && o.name == name)?.transform;
    internal bool Under(Transform t) => this == t || parent != null && parent.Under(t);
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Collider2D : Behaviour { }
public class Renderer : Component { public Material material = new(); }
public class Material { public Color color; }
public class TextMesh : Component { public string text; }
public class Sprite : Object { }
public class AudioClip : Object { }
public class Animator : Component { public string state; public void Play(string stateName) => state = stateName; }

public class Camera : Behaviour
{
    public float orthographicSize = 5, aspect = 16f / 9;
    /// <summary>
    /// Returns the first Camera found on any object, without Unity's check for the MainCamera tag.
    /// </summary>
    public static Camera main => Engine.objects.SelectMany(o => o.GetComponents<Camera>()).FirstOrDefault();
}

public static class AudioSource
{
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("sound " + clip.name + " at " + position);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:0.0}, {y:0.0})";
}

public struct Color
{
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
    public static Color white => new(1, 1, 1, 1);
    public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
/// <summary>
/// A fixed frame time, where Unity measures each frame.
/// </summary>
public static class Time { public static float deltaTime = 1f / 30; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

// Kept in a key=value file, so that they last from one run to the next.
public static class PlayerPrefs
{
    const string file = "PlayerPrefs.txt";
    static Dictionary<string, int> Values() => File.Exists(file)
        ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

    public static int GetInt(string key, int defaultValue = 0) => Values().GetValueOrDefault(key, defaultValue);
    public static void SetInt(string key, int value)
    {
        var values = Values();
        values[key] = value;
        File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
    }
    public static void DeleteAll() => File.Delete(file);
}

// A scene's objects; Awake, Start and Update run on the enabled scripts of active ones.
public static class Engine
{
    public static List<GameObject> objects = new();

    public static void Load(Action build)
    {
        objects.Clear();
        build();
        Run("Awake");
        Run("Start");
    }

    public static void Frame() => Run("Update");

    /// <summary>
    /// Unlike Unity, this skips Awake on disabled scripts and does not find public Awake, Start or
    /// Update methods.
    /// </summary>
    static void Run(string method)
    {
        foreach (var b in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
            if (b.enabled && b.gameObject.activeInHierarchy)
                try { b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null); }
                catch (TargetInvocationException e) { Debug.Log(b.GetType().Name + ": " + e.InnerException.Message); }
    }
}
