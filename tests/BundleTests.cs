/*
 * The bundle's error paths that loading rests on: a missing bundle and a file that is no bundle
 * each stop registration, and a bundle already loaded is reused.
 */
using System.IO;
using ModelReplacement;
using Xunit;

namespace AotuWorldSkins.Tests;

public class BundleTests : PluginTest
{
    [Fact]
    public void MissingBundleLogsWhereItWasLookedForAndRegistersNothing()
    {
        File.Delete(BundlePath);
        LoadPlugin();

        Assert.Contains("AssetBundle not found at: " + BundlePath, Log);
        Assert.Contains("Failed to load aotuworldskins.bundle! Aborting registration.", Log);
        Assert.Empty(ModelReplacementAPI.RegisteredSuits);
    }

    [Fact]
    public void FileThatIsNoBundleRegistersNothing()
    {
        File.WriteAllText(BundlePath, "not a bundle\nJin\n");
        LoadPlugin();

        Assert.Contains("Aborting registration.", Log);
        Assert.Null(Assets.MainAssetBundle);
        Assert.Empty(ModelReplacementAPI.RegisteredSuits);
    }

    [Fact]
    public void LoadedBundleIsReusedWithoutOpeningTheFileAgain()
    {
        LoadPlugin();
        var bundle = Assets.MainAssetBundle;
        File.Delete(BundlePath);
        ModelReplacementAPI.RegisteredSuits.Clear();

        LoadPlugin();

        Assert.Same(bundle, Assets.MainAssetBundle);
        Assert.Equal(50, ModelReplacementAPI.RegisteredSuits.Count);
    }
}
