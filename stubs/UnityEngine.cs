/*
 * Stand-in for the Unity engine: named objects, game objects whose AddComponent creates the
 * component and calls its Awake as the engine does, and asset bundles. The only bundle this
 * stand-in reads is the placeholder one: a text file whose first line is "placeholder asset
 * bundle" and whose other lines are the prefab names it holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name { get; set; } = "";
}

public class GameObject : Object
{
    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    /// <summary>
    /// Calls the Awake nearest to the component's own class, private or protected alike.
    /// </summary>
    public Component AddComponent(Type componentType)
    {
        var component = (Component)Activator.CreateInstance(componentType);
        component.gameObject = this;
        for (var type = componentType; type != null; type = type.BaseType)
        {
            var awake = type.GetMethod("Awake",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                null, Type.EmptyTypes, null);
            if (awake != null)
            {
                awake.Invoke(component, null);
                break;
            }
        }
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
}

public class MonoBehaviour : Component
{
}

public class AssetBundle : Object
{
    public const string PlaceholderHeader = "placeholder asset bundle";

    private readonly HashSet<string> prefabNames;

    private AssetBundle(IEnumerable<string> prefabNames) => this.prefabNames = new HashSet<string>(prefabNames);

    /// <summary>
    /// Returns null, as the engine does, for a file that is no bundle.
    /// </summary>
    public static AssetBundle? LoadFromFile(string path)
    {
        var lines = File.ReadAllLines(path);
        if (lines.FirstOrDefault() != PlaceholderHeader) return null;
        return new AssetBundle(lines.Skip(1).Select(line => line.Trim()).Where(line => line.Length > 0));
    }

    /// <summary>
    /// A listed prefab comes back as a new, empty GameObject of its name; anything else is null.
    /// </summary>
    public T? LoadAsset<T>(string name) where T : Object
        => prefabNames.Contains(name) ? new GameObject(name) as T : null;
}
