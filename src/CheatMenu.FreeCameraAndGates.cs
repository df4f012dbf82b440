/*
 * Forwards the pause-menu and chainsaw-fuel-drain checks to shared predicates, and pushes the
 * free-camera setting to the console handle, logging the new state.
 */
using Sons.Weapon;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    public static bool ShouldOpenPauseMenu()
    {
        return IsPauseMenuAllowed();
    }

    private void ApplyFreeCamera()
    {
        // The applied flag is recorded before the null check, so it follows the request even when
        // no console handle exists.
        isFreeCameraApplied = EnableFreeCamera;

        if (ConsoleHandle == null)
            return;

        // Sends one of two resolved arguments, chosen by the new state.
        ConsoleHandle._freecamera(isFreeCameraApplied ? StringResolver.ResolveEntryOne() : StringResolver.GetSecondaryKey2());
        AwesomeMenuPlugin.LogMessage(StringResolver.GetPrimaryValue2() + (isFreeCameraApplied ? StringResolver.ResolveSecondary6() : StringResolver.ComposeFirstKey2()) + StringResolver.ResolvePrimary13());
    }

    public static bool ShouldDrainChainsawFuel(ChainsawWeaponController __instance)
        => IsFuelDrainAllowed(__instance);
}
