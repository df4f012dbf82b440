/*
 * Copies the local player's block damage multiplier into the current, last and baseline fields,
 * then flags that a baseline exists.
 */
using UnityEngine;
using TheForest.Utils;

public partial class CheatMenu : MonoBehaviour
{
    private void TrackBlockDamage()
    {
        var stats = LocalPlayer.Stats;
        // If stats or the damage controller is missing, the fields and the baseline flag stay as
        // they were.
        if (stats is null || stats._damageController == null)
        {
            return;
        }

        this.blockDamageMultiplier = LocalPlayer.Stats._damageController._blockDamageMultiplier;
        this.lastBlockDamageMultiplier = this.blockDamageMultiplier;
        this.baseBlockDamageMultiplier = this.blockDamageMultiplier;
        this.hasBlockDamageBaseline = true;
    }
}
