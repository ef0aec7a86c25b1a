/*
 * Builds the Angel_T suit model: copies both rendering flags from config, then loads that prefab
 * from the shared bundle.
 */
using ModelReplacement;
using UnityEngine;

namespace AotuWorldSkins;

public class MR_Angel_T : BodyReplacementBase
{
    protected override GameObject LoadAssetsAndReturnModel()
    {
        UseNoPostProcessing = Plugin.useNoPostProcessing.Value;
        GenerateViewModel = Plugin.generateViewModel.Value;
        return Assets.MainAssetBundle.LoadAsset<GameObject>("Angel_T");
    }
}
