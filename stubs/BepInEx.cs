/*
 * Stand-in for BepInEx, the mod loader: the two plugin attributes and the plugin base class that
 * gives each plugin its logger and its config file, both named from its BepInPlugin attribute.
 */
using System;
using System.IO;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx;

/// <summary>
/// The version is not read by the stand-in.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin : Attribute
{
    public BepInPlugin(string guid, string name, string version)
    {
        GUID = guid;
        Name = name;
    }

    public string GUID { get; }
    public string Name { get; }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class BepInDependency : Attribute
{
    public enum DependencyFlags
    {
        HardDependency = 1,
        SoftDependency = 2,
    }

    /// <summary>
    /// The stand-in loads one plugin and checks no dependency, so the arguments are not kept.
    /// </summary>
    public BepInDependency(string dependencyGUID, DependencyFlags flags)
    {
    }
}

public abstract class BaseUnityPlugin : MonoBehaviour
{
    /// <summary>
    /// The config file lies at BepInEx/config/&lt;GUID&gt;.cfg under the current folder.
    /// </summary>
    protected BaseUnityPlugin()
    {
        var info = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
        Logger = new ManualLogSource(info.Name);
        Config = new ConfigFile(Path.Combine("BepInEx", "config", info.GUID + ".cfg"));
    }

    protected ManualLogSource Logger { get; }
    protected ConfigFile Config { get; }
}
