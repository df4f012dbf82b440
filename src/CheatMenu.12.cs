using UnityEngine;
using TheForest.Utils;

public partial class CheatMenu : MonoBehaviour
{
    private void TrackBlockDamage()
    {
        var stats = LocalPlayer.Stats;
        // Until both exist, leave the baseline and flag unchanged.
        if (stats is null || stats._damageController == null)
        {
            return;
        }

        this.nameTagTimer = LocalPlayer.Stats._damageController._blockDamageMultiplier;
        this.dismantleTime = this.nameTagTimer;
        this.TargetScale = this.nameTagTimer;
        // Marked only after all three fields hold the multiplier.
        this.isLocatorDrawn = true;
    }
}
