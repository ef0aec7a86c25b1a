/*
 * Builds the OVA_FangPirate_Boss suit model: copies both rendering flags from config, then loads
 * that prefab from the shared bundle.
 */
using ModelReplacement;
using UnityEngine;

namespace AotuWorldSkins;

public class MR_OVA_FangPirate_Boss : BodyReplacementBase
{
    protected override GameObject LoadAssetsAndReturnModel()
    {
        UseNoPostProcessing = Plugin.useNoPostProcessing.Value;
        GenerateViewModel = Plugin.generateViewModel.Value;
        return Assets.MainAssetBundle.LoadAsset<GameObject>("OVA_FangPirate_Boss");
    }
}
