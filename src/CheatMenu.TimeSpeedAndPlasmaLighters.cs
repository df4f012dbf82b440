/*
 * Reads the game's base time-of-day speed into the menu's speed fields and displayed text, and
 * passes a position, radius and force to each plasma lighter found in the scene.
 */
using System.Globalization;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private void RefreshSpeed()
    {
        timeSpeed = Sons.Environment.TimeOfDayHolder.GetBaseSpeedMultiplier();
        lastTimeSpeed = timeSpeed;
        timeSpeedBarValue = timeSpeed;
        // Invariant culture keeps the decimal separator a period whatever the system locale is.
        timeSpeedText = timeSpeed.ToString(StringResolver.ComputeFirstKey4(), CultureInfo.InvariantCulture);
        notice = timeSpeedText;
        isTimeSpeedRead = true;
    }

    public static void ApplyToPlasmaLighters(float x, float y, float z, float radius, float force)
    {
        Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppArrayBase<Sons.Item.PlasmaLighterController> plasma;

        plasma = UnityEngine.Object.FindObjectsOfType<Sons.Item.PlasmaLighterController>(); //Get plasmalighters fro the scene

        // With no lighters found, the method returns without applying anything.
        if (plasma == null || plasma.Length <= 0)
        {
            return;
        }

        foreach (Sons.Item.PlasmaLighterController plasmaLighterController in plasma) //Cycle through them
        {
            ApplyToPlasmaLighter(plasmaLighterController, x, y, z, radius, force); //fix plasma
        }
    }
}
