/*
 * Entry point that BepInEx loads: Load records the plug-in for logging, adds the CheatMenu
 * component and hooks ten game methods with Harmony. Each hook sends the call to a static method
 * of CheatMenu or VectorCache, either before the game's method runs (a prefix, which in Harmony
 * can skip it by returning false) or after it (a postfix). LogMessage works only once Load has set
 * the instance.
 */
using System;
using BepInEx;
using BepInEx.Unity.IL2CPP;
using Construction;
using HarmonyLib;
using Sons.Ai.Vail;
using Sons.Gui;
using Sons.Multiplayer;
using Sons.Save;
using Sons.Weapon;

[BepInPlugin(nameof(AwesomeMenuPlugin), nameof(AwesomeMenuPlugin), "1.0.0")]
public class AwesomeMenuPlugin : BasePlugin
{
    private static AwesomeMenuPlugin instance;

    public override void Load()
    {
        instance = this;
        AddComponent<CheatMenu>();

        // All hooks share this Harmony id, so every patched method lists the plug-in's name as its
        // one owner.
        Harmony harmony = new Harmony(nameof(AwesomeMenuPlugin));
        Patch(harmony, typeof(CoopLobby), nameof(CoopLobby.IsWhitelisted), typeof(CheatMenu), nameof(CheatMenu.IsSteamIdListed), false);
        Patch(harmony, typeof(CoopLobby), nameof(CoopLobby.AddMember), typeof(CheatMenu), nameof(CheatMenu.RecordPlayer), false);
        Patch(harmony, typeof(VailActor), nameof(VailActor.Update), typeof(CheatMenu), nameof(CheatMenu.ShouldUpdateActor), true);
        Patch(harmony, typeof(ChainsawWeaponController), nameof(ChainsawWeaponController.DrainFuel), typeof(CheatMenu), nameof(CheatMenu.ShouldDrainChainsawFuel), true);
        Patch(harmony, typeof(HudGui), nameof(HudGui.Update), typeof(CheatMenu), nameof(CheatMenu.ShouldUpdateHud), true);
        Patch(harmony, typeof(PauseMenu), nameof(PauseMenu.Open), typeof(CheatMenu), nameof(CheatMenu.ShouldOpenPauseMenu), true);
        Patch(harmony, typeof(ElectricDeviceSwitch), nameof(ElectricDeviceSwitch.Toggle), typeof(CheatMenu), nameof(CheatMenu.RecolourSwitchLamps), false);
        Patch(harmony, typeof(ElectricDeviceSwitch), nameof(ElectricDeviceSwitch.Start), typeof(CheatMenu), nameof(CheatMenu.RestoreSwitchLamps), false);
        Patch(harmony, typeof(SaveGameManager), nameof(SaveGameManager.SaveGame), typeof(VectorCache), nameof(VectorCache.SavePositionSamples), false);
        Patch(harmony, typeof(SaveGameManager), nameof(SaveGameManager.LoadSave), typeof(VectorCache), nameof(VectorCache.LoadPositionSamples), false);
    }

    /// <summary>
    /// prefix true passes the handler as a prefix with no postfix; false does the reverse.
    /// </summary>
    private static void Patch(Harmony harmony, Type gameType, string gameMethod, Type patchType, string patchMethod, bool prefix)
    {
        HarmonyMethod patch = new HarmonyMethod(patchType, patchMethod);
        harmony.Patch(AccessTools.Method(gameType, gameMethod), prefix ? patch : null, prefix ? null : patch);
    }

    public static void LogMessage(string message)
    {
        // Before Load has run, instance is null and this call throws.
        instance.Log.LogMessage(message);
    }
}
