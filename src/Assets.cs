/*
 * Loads the model bundle from the folder holding the mod's assembly and keeps it in a static
 * field, which every suit class reads its prefab from.
 */
using System.IO;
using System.Reflection;
using UnityEngine;

namespace AotuWorldSkins;

public static class Assets
{
    public const string MainAssetBundleName = "aotuworldskins.bundle";
    public static AssetBundle? MainAssetBundle;

    public static bool PopulateAssets(BepInEx.Logging.ManualLogSource logger)
    {
        // A second call reuses the bundle already loaded instead of opening the same file again.
        if (MainAssetBundle != null) return true;

        string? assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        string bundlePath = Path.Combine(assemblyFolder, MainAssetBundleName);

        if (!File.Exists(bundlePath))
        {
            logger.LogError("AssetBundle not found at: " + bundlePath);
            return false;
        }

        // Unity returns null when the file can't be read as a bundle, so the field stays null and
        // the method reports failure.
        MainAssetBundle = AssetBundle.LoadFromFile(bundlePath);
        return MainAssetBundle != null;
    }
}
