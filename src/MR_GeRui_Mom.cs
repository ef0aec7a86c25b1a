/*
 * Builds the GeRui_Mom suit model: copies both rendering flags from config, then loads that prefab
 * from the shared bundle.
 */
using ModelReplacement;
using UnityEngine;

namespace AotuWorldSkins;

public class MR_GeRui_Mom : BodyReplacementBase
{
    protected override GameObject LoadAssetsAndReturnModel()
    {
        UseNoPostProcessing = Plugin.useNoPostProcessing.Value;
        GenerateViewModel = Plugin.generateViewModel.Value;
        return Assets.MainAssetBundle.LoadAsset<GameObject>("GeRui_Mom");
    }
}
