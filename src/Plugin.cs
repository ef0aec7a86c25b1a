/*
 * Runs at plugin load: binds three config entries, loads the model bundle, then registers each
 * character class as a suit under its prefab name. The config entries are static so the suit
 * classes can read the rendering flags when they build their models. If the bundle fails to load,
 * no suit is registered at all. When the default-suit setting names a known character, that class
 * is also registered on the two built-in suit names.
 */
using BepInEx;
using BepInEx.Configuration;
using ModelReplacement;
using System.Collections.Generic;
using UnityEngine;

namespace AotuWorldSkins;

/// <summary>
/// The model API dependency is hard, so BepInEx won't load this plugin without it; the suits
/// dependency is soft and only orders loading when that mod is present.
/// </summary>
[BepInPlugin(ModGUID, ModName, ModVersion)]
[BepInDependency("meow.ModelReplacementAPI", BepInDependency.DependencyFlags.HardDependency)]
[BepInDependency("x753.More_Suits", BepInDependency.DependencyFlags.SoftDependency)]
public class Plugin : BaseUnityPlugin
{
    public const string ModGUID = "AotuWorld.AotuWorldSkins";
    public const string ModName = "AotuWorldSkins";
    public const string ModVersion = "1.0.1";

    /// <summary>
    /// The first two are read by every suit class while it builds its model; all three stay null
    /// until Awake binds them.
    /// </summary>
    public static ConfigEntry<bool> useNoPostProcessing { get; private set; }
    public static ConfigEntry<bool> generateViewModel { get; private set; }
    public static ConfigEntry<string> defaultSuitCharacter { get; private set; }

    private void Awake()
    {
        // Bind returns the value saved in the config file when one exists, otherwise the given
        // default.
        useNoPostProcessing = Config.Bind("Rendering", "UseNoPostProcessing",
            false, "Disable post-processing shader pass on models.");
        generateViewModel = Config.Bind("Rendering", "GenerateViewModel",
            false, "Auto-generate first-person viewmodel arms from custom model.");
        defaultSuitCharacter = Config.Bind("General", "DefaultSuitCharacter",
            "", "Optional character ID (e.g. Jin) to replace the Default Orange suit. Leave empty to use suit rack only.");

        // The bundle must load first, because each registered class pulls its prefab from
        // Assets.MainAssetBundle.
        if (!Assets.PopulateAssets(Logger))
        {
            Logger.LogError("Failed to load aotuworldskins.bundle! Aborting registration.");
            return;
        }

        // Keys are matched ignoring case, so a config value of "jin" finds "Jin"; each key is also
        // the suit name given to the API. A repeated key would make the initializer throw at
        // startup.
        var characters = new Dictionary<string, System.Type>(System.StringComparer.OrdinalIgnoreCase)
        {
            {"OVA_PeiLi_Stage1", typeof(MR_OVA_PeiLi_Stage1)},
            {"OVA_LeiShi_Stage1", typeof(MR_OVA_LeiShi_Stage1)},
            {"OVA_PeiLi", typeof(MR_OVA_PeiLi)},
            {"OVA_LiTianShi", typeof(MR_OVA_LiTianShi)},
            {"OVA_KaMiEr", typeof(MR_OVA_KaMiEr)},
            {"OVA_ShengCai_LeiShi", typeof(MR_OVA_ShengCai_LeiShi)},
            {"OVA_Pirate_PeiLi", typeof(MR_OVA_Pirate_PeiLi)},
            {"OVA_Pirate_KaMiEr", typeof(MR_OVA_Pirate_KaMiEr)},
            {"OVA_Pirate_PaLuoSi", typeof(MR_OVA_Pirate_PaLuoSi)},
            {"OVA_FangPirate_Boss", typeof(MR_OVA_FangPirate_Boss)},
            {"OVA_LeiShi", typeof(MR_OVA_LeiShi)},
            {"Angel_X", typeof(MR_Angel_X)},
            {"Angel_Z", typeof(MR_Angel_Z)},
            {"DanNiEr", typeof(MR_DanNiEr)},
            {"DanNiEr_Contestant", typeof(MR_DanNiEr_Contestant)},
            {"PeiLi", typeof(MR_PeiLi)},
            {"KaiLi", typeof(MR_KaiLi)},
            {"LiTianShi", typeof(MR_LiTianShi)},
            {"KaMiEr", typeof(MR_KaMiEr)},
            {"JiaDeLuoSi", typeof(MR_JiaDeLuoSi)},
            {"JiaDeLuoSi_Awakened", typeof(MR_JiaDeLuoSi_Awakened)},
            {"AiMi", typeof(MR_AiMi)},
            {"Angel_A", typeof(MR_Angel_A)},
            {"Angel_E", typeof(MR_Angel_E)},
            {"Angel_E_Dark", typeof(MR_Angel_E_Dark)},
            {"Angel_T", typeof(MR_Angel_T)},
            {"AnLiJie", typeof(MR_AnLiJie)},
            {"AnLiJie_NoMark", typeof(MR_AnLiJie_NoMark)},
            {"AnMiXiu", typeof(MR_AnMiXiu)},
            {"AnMiXiu_Dark", typeof(MR_AnMiXiu_Dark)},
            {"GeRui_Young", typeof(MR_GeRui_Young)},
            {"LeiShi_Young", typeof(MR_LeiShi_Young)},
            {"GeRui", typeof(MR_GeRui)},
            {"GeRui_Mom", typeof(MR_GeRui_Mom)},
            {"GeRui_Dad", typeof(MR_GeRui_Dad)},
            {"BaiCaiJue", typeof(MR_BaiCaiJue)},
            {"BaiJin", typeof(MR_BaiJin)},
            {"MengTeZuMa", typeof(MR_MengTeZuMa)},
            {"Qiu", typeof(MR_Qiu)},
            {"ZiTangHuan_Dark", typeof(MR_ZiTangHuan_Dark)},
            {"ZiTangZhen", typeof(MR_ZiTangZhen)},
            {"AiBi", typeof(MR_AiBi)},
            {"Ling", typeof(MR_Ling)},
            {"Ling_Dark", typeof(MR_Ling_Dark)},
            {"ChiXing", typeof(MR_ChiXing)},
            {"Jin", typeof(MR_Jin)},
            {"Jin_Hat", typeof(MR_Jin_Hat)},
            {"LeiShi", typeof(MR_LeiShi)},
            {"GuiHu", typeof(MR_GuiHu)},
            {"HeiCaiJue", typeof(MR_HeiCaiJue)},
        };

        foreach (var kvp in characters)
            ModelReplacementAPI.RegisterSuitModelReplacement(kvp.Key, kvp.Value);

        // Trim lets " Jin " match, and the null-conditional turns a null setting into null, which
        // IsNullOrEmpty then rejects.
        string defaultChar = defaultSuitCharacter.Value?.Trim();
        // A name not in the table, such as "Jinn", fails TryGetValue, and nothing extra is
        // registered.
        if (!string.IsNullOrEmpty(defaultChar) && characters.TryGetValue(defaultChar, out var defaultType))
        {
            // The same class goes under both names so the chosen character replaces the suit
            // whichever of the two names is used.
            ModelReplacementAPI.RegisterSuitModelReplacement("Default", defaultType);
            ModelReplacementAPI.RegisterSuitModelReplacement("Orange suit", defaultType);
            Logger.LogInfo($"Also registered {defaultChar} on Default/Orange suit.");
        }

        // Count is the number of table entries and leaves out the two extra default-suit
        // registrations.
        Logger.LogInfo($"Plugin {ModGUID} v{ModVersion} loaded with {characters.Count} Aotu World character skins!");
    }
}
