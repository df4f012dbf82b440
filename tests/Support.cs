/*
 * Shared test scaffolding that loads the plug-in once for the whole run and gives each menu test a
 * fresh starting state. PluginFixture is shared through an xUnit collection, and parallel runs are
 * turned off because the tests change static state. Each MenuTest constructor clears that state,
 * sends console output to Log, and then adds a new CheatMenu. The helpers find drawn controls by
 * their text and click them by running one frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Endnight.Types;
using Sons.Crafting.Structures;
using Sons.Gui;
using Sons.Input;
using Sons.Multiplayer;
using TheForest.Utils;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the plug-in once per run, as BepInEx would, so its patches are applied once.</summary>
public class PluginFixture
{
    public readonly AwesomeMenuPlugin Plugin = new AwesomeMenuPlugin();
    public readonly int MenusAfterLoad;

    public PluginFixture()
    {
        StandInLoop.Reset();
        Plugin.Load();
        // Counts the menus that loading created, so tests can compare against this count.
        MenusAfterLoad = UnityEngine.Object.FindObjectsOfType<CheatMenu>().Length;
    }
}

[CollectionDefinition(nameof(PluginCollection))]
public class PluginCollection : ICollectionFixture<PluginFixture> { }

/// <summary>Each test starts from an empty scene with a new menu, the plug-in's log caught.</summary>
[Collection(nameof(PluginCollection))]
public abstract class MenuTest
{
    protected readonly PluginFixture Fixture;
    protected readonly StringWriter Log = new StringWriter();
    protected readonly CheatMenu Menu;

    protected MenuTest(PluginFixture fixture)
    {
        Fixture = fixture;
        StandInLoop.Reset();
        // Finds every public static bool on CheatMenu by reflection and sets it to false, so flags
        // added later are reset too.
        foreach (FieldInfo flag in typeof(CheatMenu).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(bool)))
            flag.SetValue(null, false);
        CheatMenu.MenuFramesLeft = 0;
        CheatMenu.playerNames = null;
        VectorCache.LampSettingsByPosition.Clear();
        VectorCache.FadeDistanceByPosition.Clear();
        CoopLobbyManager.Active = null;
        CoopKick.Kicked.Clear();
        SingletonBehaviour<MultiplayerPlayerRoles>._instance = null;
        SingletonBehaviour<StructureCraftingSystem>._instance = null;
        PauseMenu.IsActive = false;
        InputSystem.States.Clear();
        LocalPlayer.Stats = null;
        // Redirected before the menu is added, so anything logged while the menu is being added
        // lands in Log.
        Console.SetOut(Log);
        Menu = fixture.Plugin.AddComponent<CheatMenu>();
    }

    protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Matches the exact text and returns the default value when nothing was drawn with it.
    /// </summary>
    protected static DrawnControl Drawn(string text) => GUI.Drawn.FirstOrDefault(c => c.Text == text);

    /// <summary>The other control in the row of the control drawn with this text.</summary>
    protected static DrawnControl Beside(string text)
    {
        Rect rect = Drawn(text).Rect;
        // A row is identified by the same y; First throws when no other control shares that row.
        return GUI.Drawn.First(c => c.Rect.y == rect.y && c.Rect.x != rect.x);
    }

    protected static void Click(DrawnControl control, string typed = null) => StandInLoop.Frame(click: control.Rect.center, typed: typed);

    protected static void Click(string text) => Click(Drawn(text));

    protected static object Field(object menu, string name) => typeof(CheatMenu).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);

    /// <summary>The folder beside the running program, as the plug-in builds its file paths.</summary>
    protected static string ProgramFolder => Il2CppSystem.IO.Path.GetDirectoryName(Il2CppSystem.Reflection.Assembly.GetExecutingAssembly().Location).Replace('\\', '/');

    /// <summary>
    /// Counts lines, so a line that holds the text twice still adds only one.
    /// </summary>
    protected int LogCount(string text) => Log.ToString().Split(Environment.NewLine).Count(line => line.Contains(text));
}
