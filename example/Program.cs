/*
 * Does the mod loader's part and the game's, and no more: loads the plugin as the loader does,
 * then dresses a new player in each suit named on the command line, as the game and
 * ModelReplacementAPI do when a player wears that suit.
 */
using System;
using ModelReplacement;
using UnityEngine;

namespace AotuWorldSkins.Example;

internal static class Program
{
    private static void Main(string[] args)
    {
        new GameObject(Plugin.ModName).AddComponent<Plugin>();

        foreach (var suitName in args)
        {
            if (!ModelReplacementAPI.RegisteredSuits.TryGetValue(suitName, out var suitType))
            {
                Console.WriteLine($"{suitName}: no model registered");
                continue;
            }
            var suit = (BodyReplacementBase)new GameObject("Player").AddComponent(suitType);
            Console.WriteLine($"{suitName}: {suitType.Name}, model {suit.Model?.name}, " +
                $"UseNoPostProcessing={Flag(suit.UseNoPostProcessing)}, GenerateViewModel={Flag(suit.GenerateViewModel)}");
        }
    }

    private static string Flag(bool value) => value ? "true" : "false";
}
