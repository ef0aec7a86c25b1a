/*
 * The base of every test: the plugin keeps static state (the bundle, the config entries, the API's
 * table), so each test starts from cleared state in a folder of its own, where the plugin writes
 * its config file, with the console captured to read the log. Tests run one at a time.
 */
using System;
using System.IO;
using ModelReplacement;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AotuWorldSkins.Tests;

public abstract class PluginTest : IDisposable
{
    protected static readonly string BundlePath =
        Path.Combine(Path.GetDirectoryName(typeof(Plugin).Assembly.Location), Assets.MainAssetBundleName);

    private readonly string previousFolder = Directory.GetCurrentDirectory();
    private readonly string folder = Directory.CreateTempSubdirectory("aotuworldskins-").FullName;
    private readonly string bundleCopy = Path.GetTempFileName();
    private readonly TextWriter previousOut = Console.Out;
    private readonly StringWriter log = new();

    protected PluginTest()
    {
        File.Copy(BundlePath, bundleCopy, true);
        Directory.SetCurrentDirectory(folder);
        Console.SetOut(log);
        Assets.MainAssetBundle = null;
        ModelReplacementAPI.RegisteredSuits.Clear();
    }

    protected string Log => log.ToString();

    protected static string ConfigPath => Path.Combine("BepInEx", "config", Plugin.ModGUID + ".cfg");

    /// <summary>
    /// Saves the given lines as the config file, as a user who edits it does.
    /// </summary>
    protected static void WriteConfig(string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
        File.WriteAllText(ConfigPath, text);
    }

    /// <summary>
    /// As the mod loader does: the plugin's Awake runs when it is added to a GameObject.
    /// </summary>
    protected static void LoadPlugin() => new GameObject(Plugin.ModName).AddComponent<Plugin>();

    /// <summary>
    /// As the game does when a player wears the suit: the registered class builds the model.
    /// </summary>
    protected static BodyReplacementBase Dress(string suitName)
        => (BodyReplacementBase)new GameObject("Player").AddComponent(ModelReplacementAPI.RegisteredSuits[suitName]);

    public void Dispose()
    {
        Console.SetOut(previousOut);
        Directory.SetCurrentDirectory(previousFolder);
        File.Move(bundleCopy, BundlePath, true);
        Directory.Delete(folder, true);
    }
}
