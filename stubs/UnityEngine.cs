// Stand-in for the Unity engine: the members that src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public string tag;
    public Transform transform;
    public bool activeSelf = true;
    internal List<Component> components = new();

    public GameObject() { transform = new Transform { gameObject = this }; }

    public void SetActive(bool value) { activeSelf = value; }

    public T AddComponent<T>() where T : Component { return (T)Add((T)Activator.CreateInstance(typeof(T), true)); }

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public string tag { get { return gameObject.tag; } }

    /// <summary>
    /// Unlike Unity, which destroys the object, this only detaches it from its parent.
    /// </summary>
    public static void Destroy(GameObject obj) { obj.transform.parent = null; }

    /// <summary>
    /// Unlike Unity, this copies only the tag and shallow copies of the components, not position or
    /// children.
    /// </summary>
    public static GameObject Instantiate(GameObject prefab)
    {
        var copy = new GameObject { tag = prefab.tag };
        foreach (Component component in prefab.components)
        {
            copy.Add((Component)component.MemberwiseClone());
        }
        return copy;
    }
}

public class MonoBehaviour : Component { }

public class Collider2D : Component { }

public class Transform : Component, IEnumerable
{
    Transform m_Parent;
    List<Transform> children = new();
    public Vector3 position;

    public Transform parent
    {
        get { return m_Parent; }
        set { m_Parent?.children.Remove(this); (m_Parent = value)?.children.Add(this); }
    }

    public Transform GetChild(int index) { return children[index]; }

    public void Translate(Vector3 translation) { position.y += translation.y; }

    public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
}

public struct Vector3
{
    public float y;
    public static readonly Vector3 up = new Vector3 { y = 1 };

    public static Vector3 operator *(Vector3 v, float f) { return new Vector3 { y = v.y * f }; }
}

public static class Time
{
    /// <summary>
    /// Fixed, unlike Unity's measured frame time.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Random
{
    public static int Range(int min, int max) { return System.Random.Shared.Next(min, max); }
}

public enum KeyCode { None, Escape }

public static class Input
{
    public static KeyCode down;

    public static bool GetKeyDown(KeyCode key) { return key == down; }
}

public static class Application
{
    public static Action<int> levelBuilder;
    public static int loadedLevel;

    public static void LoadLevel(int level) { levelBuilder(loadedLevel = level); }
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory, unlike Unity, which keeps them between runs.
    /// </summary>
    static Dictionary<string, int> m_Values = new();

    public static int GetInt(string key, int value) { return m_Values.GetValueOrDefault(key, value); }

    public static void SetInt(string key, int value) { m_Values[key] = value; }
}
