/*
 * Builds the GeRui suit model: copies both rendering flags from config, then loads that prefab
 * from the shared bundle.
 */
using ModelReplacement;
using UnityEngine;

namespace AotuWorldSkins;

public class MR_GeRui : BodyReplacementBase
{
    protected override GameObject LoadAssetsAndReturnModel()
    {
        UseNoPostProcessing = Plugin.useNoPostProcessing.Value;
        GenerateViewModel = Plugin.generateViewModel.Value;
        return Assets.MainAssetBundle.LoadAsset<GameObject>("GeRui");
    }
}
