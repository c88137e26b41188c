// Stand-in for the Unity engine: the API the scripts call, and Engine, Input.Hold and Release for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public enum ForceMode { Force, VelocityChange }
public enum KeyCode { Escape, Space, L }

public class Object
{
    public static T FindObjectOfType<T>() where T : Object => GameObject.Live<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    public string name;
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject(string name) { this.name = name; all.Add(this); transform = AddComponent<Transform>(); }
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);
    internal bool alive => activeSelf && all.Contains(this);
    internal static List<T> Live<T>() => all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToList();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 position; }
public class Collider : Component { public bool isTrigger; }

public class MonoBehaviour : Component
{
    public bool enabled = true;
    bool started;

    public void Invoke(string methodName, float time) => Engine.invoked.Add((this, methodName, Time.time + time));

    internal void Send(string message, object argument = null)
    {
        // Here a disabled behaviour gets no message at all, collision and trigger ones included,
        // unlike Unity, which still sends collision events to disabled scripts.
        if (!enabled || !gameObject.alive) return;
        if (!started)
        {
            started = true;
            Send("Start");
        }
        var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { argument });
    }
}

/// <summary>
/// This stub has no gravity, mass or drag, unlike Unity's Rigidbody, which falls under gravity by
/// default, so velocity changes only through AddForce or assignment.
/// </summary>
public class Rigidbody : Component
{
    public Vector3 velocity;
    public Vector3 position { get => transform.position; set => transform.position = value; }

    public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
    {
        velocity = velocity + new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1);
    }
}

public class Collision { public Collider collider; public GameObject gameObject => collider.gameObject; }

public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public static class Engine
{
    internal static List<(MonoBehaviour behaviour, string method, float time)> invoked = new();

    /// <summary>
    /// Runs exactly one FixedUpdate step per frame, whereas Unity runs as many as the elapsed time
    /// needs, which can be none or several.
    /// </summary>
    public static void Frame()
    {
        if (Time.timeScale > 0)
        {
            Time.deltaTime = Time.fixedDeltaTime;
            Send("FixedUpdate");
            foreach (var body in GameObject.Live<Rigidbody>())
                body.position = body.position + body.velocity * Time.fixedDeltaTime;
        }
        Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
        Send("Update");
        Time.time += Time.deltaTime;
        foreach (var due in invoked.Where(i => i.time <= Time.time).ToList())
        {
            invoked.Remove(due);
            due.behaviour.Send(due.method);
        }
        Input.down.Clear();
    }

    public static void Touch(GameObject a, GameObject b)
    {
        var trigger = a.GetComponent<Collider>().isTrigger || b.GetComponent<Collider>().isTrigger;
        Contact(a, b.GetComponent<Collider>(), trigger);
        Contact(b, a.GetComponent<Collider>(), trigger);
    }

    static void Contact(GameObject self, Collider other, bool trigger)
    {
        foreach (var behaviour in self.components.OfType<MonoBehaviour>().ToList())
            if (trigger) behaviour.Send("OnTriggerEnter", other);
            else behaviour.Send("OnCollisionEnter", new Collision { collider = other });
    }

    static void Send(string message)
    {
        foreach (var behaviour in GameObject.Live<MonoBehaviour>()) behaviour.Send(message);
    }
}

public static class Time
{
    public static float timeScale = 1, fixedDeltaTime = 0.02f, deltaTime = 0.02f, time;
}

public static class Input
{
    static readonly HashSet<string> held = new();
    internal static readonly HashSet<string> down = new();

    public static void Hold(string key) { if (held.Add(key)) down.Add(key); }
    public static void Release(string key) => held.Remove(key);
    public static bool GetKey(string name) => held.Contains(name);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString().ToLower());
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public static class QualitySettings
{
    static int level;
    public static void SetQualityLevel(int index) => level = index;
    public static int GetQualityLevel() => level;
}

public static class Screen { public static bool fullScreen; }
