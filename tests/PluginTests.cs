/*
 * One test a job, through the plugin as the loader and the game join it: loading, dressing a
 * player, and the default-suit setting.
 */
using System.IO;
using ModelReplacement;
using Xunit;

namespace AotuWorldSkins.Tests;

/// <summary>
/// Each test starts the plugin through LoadPlugin in a fresh folder, then checks what it left
/// behind: the suit table, the captured log and the config file written there.
/// </summary>
public class PluginTests : PluginTest
{
    [Fact]
    public void LoadingRegistersEverySuitLogsTheCountAndWritesTheSettings()
    {
        LoadPlugin();

        Assert.Equal(50, ModelReplacementAPI.RegisteredSuits.Count);
        Assert.Contains("loaded with 50 Aotu World character skins!", Log);
        var config = File.ReadAllText(ConfigPath);
        // Bind writes each value with Convert.ToString, so a bool default is saved as "False" with
        // a capital letter.
        Assert.Contains("UseNoPostProcessing = False", config);
        Assert.Contains("GenerateViewModel = False", config);
        Assert.Contains("DefaultSuitCharacter = ", config);
    }

    [Fact]
    public void EverySuitBuildsItsOwnPrefabWithTheFlagsFromTheConfigFile()
    {
        // Lower-case "true" still binds, since Convert.ChangeType parses a bool string ignoring
        // case.
        WriteConfig("[Rendering]\nUseNoPostProcessing = true\nGenerateViewModel = true\n");
        LoadPlugin();

        foreach (var suitName in ModelReplacementAPI.RegisteredSuits.Keys)
        {
            var suit = Dress(suitName);
            Assert.Equal(suitName, suit.Model?.name);
            Assert.True(suit.UseNoPostProcessing, suitName);
            Assert.True(suit.GenerateViewModel, suitName);
        }
    }

    [Fact]
    public void DefaultSuitCharacterAlsoGoesOnTheTwoBuiltInSuits()
    {
        // The parser keeps one of the two leading spaces and trims the line's end, so the plugin
        // reads " jin". These asserts therefore need the plugin to trim it and to match MR_Jin
        // ignoring case.
        WriteConfig("[General]\nDefaultSuitCharacter =  jin \n");
        LoadPlugin();

        Assert.Equal(typeof(MR_Jin), ModelReplacementAPI.RegisteredSuits["Default"]);
        Assert.Equal(typeof(MR_Jin), ModelReplacementAPI.RegisteredSuits["Orange suit"]);
        Assert.Contains("Also registered jin on Default/Orange suit.", Log);
    }

    [Theory]
    [InlineData("Jinn")]
    [InlineData("")]
    public void UnknownOrEmptyDefaultSuitCharacterAddsNothing(string character)
    {
        WriteConfig($"[General]\nDefaultSuitCharacter = {character}\n");
        LoadPlugin();

        // A count still at 50 shows that neither Default nor Orange suit was added.
        Assert.Equal(50, ModelReplacementAPI.RegisteredSuits.Count);
        Assert.DoesNotContain("Also registered", Log);
    }
}
