/*
 * Drives the plug-in end to end: each test builds game objects, runs frames through StandInLoop,
 * optionally with Insert pressed, clicks or types into controls that GUI recorded, and then checks
 * game state, files in the program folder and counted log lines. Hooked game methods are called
 * directly to prove the Harmony patches that Load installed. Menu flags and static game fields are
 * set straight from the tests, and expected texts come from StringResolver rather than literals.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Construction;
using HarmonyLib;
using Sons.Ai.Vail;
using Sons.Atmosphere;
using Sons.Crafting.Structures;
using Sons.Environment;
using Sons.Gui;
using Sons.Input;
using Sons.Item;
using Sons.Multiplayer;
using Sons.Multiplayer.Gui;
using Sons.Save;
using Sons.Weapon;
using TheForest;
using TheForest.Utils;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;
using Xunit;

public class PluginTests : MenuTest
{
    public PluginTests(PluginFixture fixture) : base(fixture) { }

    [Fact]
    public void LoadAddsOneMenuPatchesTheGameAndLogs()
    {
        // Fixture.MenusAfterLoad is the count of menus right after Load; one means the component
        // was added once.
        Assert.Equal(1, Fixture.MenusAfterLoad);
        System.Reflection.MethodBase[] patched =
        {
            AccessTools.Method(typeof(CoopLobby), nameof(CoopLobby.IsWhitelisted)), AccessTools.Method(typeof(CoopLobby), nameof(CoopLobby.AddMember)),
            AccessTools.Method(typeof(VailActor), nameof(VailActor.Update)), AccessTools.Method(typeof(ChainsawWeaponController), nameof(ChainsawWeaponController.DrainFuel)),
            AccessTools.Method(typeof(HudGui), nameof(HudGui.Update)), AccessTools.Method(typeof(PauseMenu), nameof(PauseMenu.Open)),
            AccessTools.Method(typeof(ElectricDeviceSwitch), nameof(ElectricDeviceSwitch.Toggle)), AccessTools.Method(typeof(ElectricDeviceSwitch), nameof(ElectricDeviceSwitch.Start)),
            AccessTools.Method(typeof(SaveGameManager), nameof(SaveGameManager.SaveGame)), AccessTools.Method(typeof(SaveGameManager), nameof(SaveGameManager.LoadSave)),
        };
        // Single holds only when the plug-in's id is the sole owner of each of the ten methods.
        Assert.All(patched, method => Assert.Equal(nameof(AwesomeMenuPlugin), Harmony.GetPatchInfo(method).Owners.Single()));

        AwesomeMenuPlugin.LogMessage(StringResolver.ResolveMenuTitle());
        Assert.Equal(1, LogCount(StringResolver.ResolveMenuTitle()));
    }

    [Fact]
    public void InsertOpensAndShutsTheMenu()
    {
        // A frame without Insert draws nothing while the menu is shut, yet it still builds the
        // button styles.
        CheatMenu.MenuFramesLeft = 2;
        StandInLoop.Frame();
        Assert.Empty(GUI.Drawn);
        Assert.True(ButtonStyleFactory.IsInitialized);
        Assert.NotNull(ButtonStyleFactory.TitleStyle);

        // Pressing Insert opens the menu in that same frame: the title box and fuel toggle are
        // drawn and input state 1, Menu in InputState, is switched on.
        StandInLoop.Frame(KeyCode.Insert);
        Assert.Equal(nameof(GUI.Box), Drawn(StringResolver.ResolveMenuTitle()).Kind);
        Assert.Equal(nameof(GUI.Toggle), Drawn(StringResolver.ResolveInfiniteFuelLabel()).Kind);
        Assert.True(InputSystem.States[(InputState)1]);
        StandInLoop.Frame();
        StandInLoop.Frame();
        Assert.Equal(0, CheatMenu.MenuFramesLeft);

        // A second Insert shuts the menu: nothing is drawn and the Menu input state is turned off
        // again.
        StandInLoop.Frame(KeyCode.Insert);
        Assert.Empty(GUI.Drawn);
        Assert.False(InputSystem.States[(InputState)1]);
    }

    [Fact]
    public void FreeCameraToggleCommandsTheConsole()
    {
        DebugConsole console = Make<DebugConsole>(nameof(DebugConsole));
        StandInLoop.Frame(KeyCode.Insert);
        // Each click flips the free-camera toggle, and each flip sends one argument to
        // _freecamera, so two clicks leave the two commands in order.
        Click(StringResolver.ResolveFreeCameraLabel());
        StandInLoop.Frame();
        Click(StringResolver.ResolveFreeCameraLabel());
        StandInLoop.Frame();
        Assert.Equal(new[] { StringResolver.ResolveEntryOne(), StringResolver.GetSecondaryKey2() }, console.Commands);
    }

    [Fact]
    public void TypedRadiusReachesEveryPlasmaLighter()
    {
        PlasmaLighterController[] lighters = { Make<PlasmaLighterController>(nameof(PlasmaLighterController)), Make<PlasmaLighterController>(nameof(PlasmaLighterController)) };
        foreach (PlasmaLighterController lighter in lighters)
            lighter._light = lighter.gameObject.AddComponent<Light>();
        // A third lighter is left with a null _light, which the radius change must pass over.
        Make<PlasmaLighterController>(nameof(PlasmaLighterController));
        StandInLoop.Frame(KeyCode.Insert);

        // Typing 12 beside the radius label sets range 12, intensity 1.5 and full alpha on every
        // lighter that has a light.
        Click(Beside(StringResolver.ResolveRadiusLabel()), "12");
        StandInLoop.Frame();
        Assert.All(lighters, lighter => Assert.Equal((12f, 1.5f, 1f), (lighter._light.range, lighter._light.intensity, lighter._light.color.a)));

        // 0 and 41 are turned away as well as text that is no number; each logs the same message
        // and the range stays 12.
        foreach (string typed in new[] { "0", "41", "far" })
        {
            Click(Beside(StringResolver.ResolveRadiusLabel()), typed);
            StandInLoop.Frame();
        }
        Assert.Equal(3, LogCount(StringResolver.GetSecondaryText2()));
        Assert.All(lighters, lighter => Assert.Equal(12f, lighter._light.range));
    }

    [Fact]
    public void PlayerLimitReachesTheLobbyAndPausedPlayerLists()
    {
        CoopLobby lobby = new CoopLobby();
        CoopLobbyManager.Active = lobby;
        ActivePlayerList[] lists = { Make<ActivePlayerList>(nameof(ActivePlayerList)), Make<ActivePlayerList>(nameof(ActivePlayerList)) };
        StandInLoop.Frame(KeyCode.Insert);
        // The typed limit is applied only when the limit button is clicked after typing.
        void SetLimit(string typed)
        {
            Click(Beside(StringResolver.ResolvePlayerLimitLabel()), typed);
            Click(StringResolver.ResolvePlayerLimitLabel());
        }

        SetLimit("8");
        Assert.Equal(8, lobby.MemberLimit);
        // While the pause menu is shut only the lobby takes the limit; the player lists get it
        // once PauseMenu.IsActive is set.
        Assert.All(lists, list => Assert.Equal(0, list.PlayerLimit));
        PauseMenu.IsActive = true;
        SetLimit("9");
        Assert.All(lists, list => Assert.Equal(9, list.PlayerLimit));

        // -3, 37 and a word are each refused with one log line, leaving the lobby at 9.
        foreach (string typed in new[] { "-3", "37", "many" })
            SetLimit(typed);
        Assert.Equal(3, LogCount(StringResolver.ResolveFirst18()));
        Assert.Equal(9, lobby.MemberLimit);

        // With no active lobby the limit goes nowhere: the message carrying 5 is never logged and
        // the old lobby keeps 9.
        CoopLobbyManager.Active = null;
        SetLimit("5");
        Assert.Equal(0, LogCount(StringResolver.BuildFirstKey13() + 5));
        Assert.Equal(9, lobby.MemberLimit);
    }

    [Fact]
    public void JoinedMembersAreListedAndKicked()
    {
        CoopLobby lobby = new CoopLobby();
        // This lobby is never made active; the AddMember postfix alone gets these members into the
        // menu's list.
        lobby.AddMember(7, nameof(CoopKick));
        lobby.AddMember(8, nameof(MultiplayerPlayerRoles));
        lobby.AddMember(0, nameof(JoinedMembersAreListedAndKicked));
        StandInLoop.Frame(KeyCode.Insert);

        // With no MultiplayerPlayerRoles instance the kick goes through CoopKick; once the
        // instance exists it is used instead; id 0 is never kicked, only logged.
        Click(Beside(nameof(CoopKick)));
        MultiplayerPlayerRoles roles = Make<MultiplayerPlayerRoles>(nameof(MultiplayerPlayerRoles));
        MultiplayerPlayerRoles._instance = roles;
        Click(Beside(nameof(MultiplayerPlayerRoles)));
        Click(Beside(nameof(JoinedMembersAreListedAndKicked)));

        Assert.Equal(new ulong[] { 7 }, CoopKick.Kicked);
        Assert.Equal(new ulong[] { 8 }, roles.Kicked);
        Assert.Equal(1, LogCount(StringResolver.BuildFirstKey7() + nameof(JoinedMembersAreListedAndKicked)));
    }

    [Fact]
    public void JoinedMembersAreWhitelisted()
    {
        CoopLobby lobby = new CoopLobby();
        // Member 5 counts as whitelisted only through the IsWhitelisted postfix, since just 6 was
        // put in the list; 4 is neither.
        lobby.Whitelist.Add(6);
        lobby.AddMember(5, nameof(CoopLobby));
        Assert.True(lobby.IsWhitelisted(5));
        Assert.True(lobby.IsWhitelisted(6));
        Assert.False(lobby.IsWhitelisted(4));
    }

    [Fact]
    public void FreezeEnemiesStopsEnemyUpdates()
    {
        // The actor is built with new rather than Make and is still hooked; the first Update runs,
        // the one after Freeze Enemies is clicked is skipped.
        VailActor actor = new VailActor();
        StandInLoop.Frame(KeyCode.Insert);
        actor.Update();
        Click(StringResolver.ResolveFreezeEnemiesLabel());
        actor.Update();
        Assert.Equal(1, actor.Updates);
    }

    [Fact]
    public void InfiniteFuelStopsTheChainsawDraining()
    {
        // Fuel drops from 100 to 99 on the first drain only; once Infinite Fuel is on, the prefix
        // skips DrainFuel.
        ChainsawWeaponController chainsaw = new ChainsawWeaponController();
        StandInLoop.Frame(KeyCode.Insert);
        chainsaw.DrainFuel();
        Click(StringResolver.ResolveInfiniteFuelLabel());
        chainsaw.DrainFuel();
        Assert.Equal(99f, chainsaw.Fuel);
    }

    [Theory]
    [InlineData(false, false, true, true, 1)]
    [InlineData(true, true, true, true, 1)]
    [InlineData(true, false, true, false, 0)]
    [InlineData(true, false, false, true, 0)]
    [InlineData(true, false, false, false, 1)]
    public void HudUpdatesFollowTheStateTable(bool coordinates, bool npcEsp, bool itemList, bool freeCamera, int updates)
    {
        (CheatMenu.ShowCoordinates, CheatMenu.EnableNpcEsp, CheatMenu.ShowItemList, CheatMenu.EnableFreeCamera) = (coordinates, npcEsp, itemList, freeCamera);
        // The rows pin the table: with coordinates off, or with NPC ESP on, the HUD updates; with
        // coordinates on and ESP off, either the item list or the free camera is enough to skip
        // the update.
        HudGui hud = new HudGui();
        hud.Update();
        Assert.Equal(updates, hud.Updates);
    }

    [Fact]
    public void PauseMenuStaysShutWhileTheMenuIsOpen()
    {
        PauseMenu pauseMenu = new PauseMenu();
        StandInLoop.Frame(KeyCode.Insert);
        // While the menu is open the Open prefix keeps the pause menu shut; after Insert closes
        // it, Open works again.
        pauseMenu.Open();
        Assert.False(PauseMenu.IsActive);
        StandInLoop.Frame(KeyCode.Insert);
        pauseMenu.Open();
        Assert.True(PauseMenu.IsActive);
    }

    [Fact]
    public void RainButtonsSetTheStorm()
    {
        WeatherSystem weather = Make<WeatherSystem>(nameof(WeatherSystem));
        StandInLoop.Frame(KeyCode.Insert);
        (string, float)[] buttons = { (StringResolver.ResolveLightRainLabel(), weather._lightRainCloudStormFactor), (StringResolver.ResolveMediumRainLabel(), weather._mediumRainCloudStormFactor), (StringResolver.ResolveHeavyRainLabel(), weather._heavyRainCloudStormFactor) };
        foreach ((string label, float factor) in buttons)
        {
            // Each button is checked from a clear sky: it must set cloud state 3, Storm in
            // CloudState, and the matching rain factor as the storm target.
            weather.CloudStateValue = 0;
            Click(label);
            Assert.Equal((3, factor), ((int)weather.CloudStateValue, weather.TargetStormFactor));
        }
    }

    [Fact]
    public void TimeSpeedButtonShowsTheSpeed()
    {
        TimeOfDayHolder.BaseSpeedMultiplier = 2.5f;
        StandInLoop.Frame(KeyCode.Insert);
        // Before the button is pressed the text beside it is empty; after a click and a frame it
        // shows the base speed in ComputeFirstKey4's format with invariant culture, and the value
        // is kept in timeSpeed.
        Assert.Equal(string.Empty, Beside(StringResolver.ResolveTimeSpeedLabel()).Text);
        Click(StringResolver.ResolveTimeSpeedLabel());
        StandInLoop.Frame();
        Assert.Equal(2.5f.ToString(StringResolver.ComputeFirstKey4(), CultureInfo.InvariantCulture), Beside(StringResolver.ResolveTimeSpeedLabel()).Text);
        Assert.Equal(2.5f, Field(Menu, "timeSpeed"));
    }

    [Fact]
    public void BlueprintCountDropsNullsAndCountsEmptyAsZero()
    {
        StructureCraftingSystem system = Make<StructureCraftingSystem>(nameof(StructureCraftingSystem));
        StructureCraftingSystem._instance = system;
        StandInLoop.Frame(KeyCode.Insert);
        string Count()
        {
            Click(StringResolver.ResolveBlueprintCountLabel());
            StandInLoop.Frame();
            return Beside(StringResolver.ResolveBlueprintCountLabel()).Text;
        }

        // Three nodes with one null count as 2, an empty list as 0, and a null list also as 0.
        system._activeStructureNodes = new Il2CppSystem.Collections.Generic.List<StructureCraftingNode>();
        foreach (StructureCraftingNode node in new[] { new StructureCraftingNode(), null, new StructureCraftingNode() })
            system._activeStructureNodes.Add(node);
        Assert.Equal("2", Count());
        system._activeStructureNodes = new Il2CppSystem.Collections.Generic.List<StructureCraftingNode>();
        Assert.Equal("0", Count());
        system._activeStructureNodes = null;
        Assert.Equal("0", Count());
    }

    [Fact]
    public void BlockDamageBaselineIsTakenOnceStatsExist()
    {
        // With no LocalPlayer.Stats yet, no baseline is taken.
        StandInLoop.Frame();
        Assert.False((bool)Field(Menu, "hasBlockDamageBaseline"));
        LocalPlayer.Stats = new PlayerStats { _damageController = new DamageController { _blockDamageMultiplier = 0.4f } };
        StandInLoop.Frame();
        LocalPlayer.Stats._damageController._blockDamageMultiplier = 0.9f;
        StandInLoop.Frame();
        // The baseline is read once, at 0.4, on the first frame with stats; the game's later
        // change to 0.9 moves none of the four stored values.
        Assert.Equal((true, 0.4f, 0.4f, 0.4f), ((bool)Field(Menu, "hasBlockDamageBaseline"), (float)Field(Menu, "blockDamageMultiplier"), (float)Field(Menu, "lastBlockDamageMultiplier"), (float)Field(Menu, "baseBlockDamageMultiplier")));
    }

    [Fact]
    public void EntriesAreListedFromFilesAndDeleted()
    {
        string prefix = ProgramFolder + StringResolver.ResolveFirst12();
        // Two empty files named by a common prefix, a middle part and a suffix; the menu lists
        // each by its middle part, here de and en.
        string kept = prefix + "de" + StringResolver.BuildSecondaryKey15(), deleted = prefix + "en" + StringResolver.BuildSecondaryKey15();
        File.WriteAllText(kept, string.Empty);
        File.WriteAllText(deleted, string.Empty);
        try
        {
            StandInLoop.Frame(KeyCode.Insert);
            Assert.NotNull(Drawn("de"));

            // The button beside en deletes its file on disk.
            Click(Beside("en"));
            Assert.False(File.Exists(deleted));
            File.Delete(kept);
            StandInLoop.Frame();
            // Deleting de after its file is already gone logs the message with the full path once,
            // and the next frame lists neither entry.
            Click(Beside("de"));
            Assert.Equal(1, LogCount(StringResolver.ResolveSecondString14() + kept));
            StandInLoop.Frame();
            Assert.Null(Drawn("de"));
            Assert.Null(Drawn("en"));
        }
        finally
        {
            File.Delete(kept);
            File.Delete(deleted);
        }
    }

    /// <summary>A lamp: device, container, the switch two levels below it, a light and a lamp mesh.</summary>
    private static (ElectricDeviceSwitch, Light, HDAdditionalLightData, Material) Lamp(Vector3 position)
    {
        // The device carries ElectricDeviceStructure and the lamp's position; the container, light
        // and mesh take names from StringResolver, and the light data starts with fade distance
        // 30.
        GameObject device = new GameObject(StringResolver.ComposeFirstKey());
        device.AddComponent<ElectricDeviceStructure>();
        device.transform.position = position;
        GameObject container = new GameObject(StringResolver.ResolveFirstEntry16());
        container.transform.SetParent(device.transform);
        GameObject switchParent = new GameObject(nameof(switchParent));
        switchParent.transform.SetParent(container.transform);
        ElectricDeviceSwitch deviceSwitch = Make<ElectricDeviceSwitch>(nameof(ElectricDeviceSwitch));
        deviceSwitch.transform.SetParent(switchParent.transform);
        Light light = Make<Light>(StringResolver.ResolveSecondaryLabel());
        light.transform.SetParent(container.transform);
        HDAdditionalLightData lightData = light.gameObject.AddComponent<HDAdditionalLightData>();
        lightData.fadeDistance = 30f;
        MeshRenderer mesh = Make<MeshRenderer>(StringResolver.GetPrimaryString5() + nameof(mesh));
        mesh.transform.SetParent(container.transform);
        mesh.materials = new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Material>(new[] { new Material() });
        return (deviceSwitch, light, lightData, mesh.materials.Single());
    }

    [Fact]
    public void SwitchToggleRecoloursTheLampWhileGlowIsOn()
    {
        (ElectricDeviceSwitch deviceSwitch, Light light, HDAdditionalLightData lightData, Material material) = Lamp(new Vector3(1f, 2f, 3f));
        (CheatMenu.lampRed, CheatMenu.lampGreen, CheatMenu.lampBlue, CheatMenu.lampRange, CheatMenu.lampIntensity) = (0.5f, 0.25f, 0.75f, 6f, 1.5f);
        // Toggling before Recolour Lamps is on leaves the light untouched, at range 0.
        deviceSwitch.Toggle();
        Assert.Equal(0f, light.range);

        StandInLoop.Frame(KeyCode.Insert);
        Click(StringResolver.ResolveRecolourLampsLabel());
        deviceSwitch.Toggle();
        // Once on, a toggle gives the light the chosen colour at full alpha, while the light data
        // and the lamp material get alpha 0.7.
        Assert.Equal(new Color(0.5f, 0.25f, 0.75f, 1f), light.color);
        Assert.Equal(new Color(0.5f, 0.25f, 0.75f, 0.7f), lightData.color);
        Assert.Equal(new Color(0.5f, 0.25f, 0.75f, 0.7f), material.color);
        Assert.Equal((6f, 6f, 40f, 1.5f * 273.06668f), (light.range, lightData.range, lightData.fadeDistance, light.intensity));

        // Two more toggles at ranges 9 then 12 end at range 12 and fade 80, and the position still
        // holds one sample, whose fourth item, the range, is 12.
        CheatMenu.lampRange = 9f;
        deviceSwitch.Toggle();
        CheatMenu.lampRange = 12f;
        deviceSwitch.Toggle();
        Assert.Equal((12f, 80f), (light.range, lightData.fadeDistance));
        Assert.Equal(12f, VectorCache.LampSettingsByPosition.Single().Value.Item4);
    }

    [Fact]
    public void SwitchStartRestoresTheLampFromItsSample()
    {
        (ElectricDeviceSwitch _, Light light, HDAdditionalLightData lightData, Material material) = Lamp(new Vector3(1f, 2f, 3f));
        (ElectricDeviceSwitch _, Light unsampled, HDAdditionalLightData _, Material _) = Lamp(new Vector3(5f, 2f, 3f));
        // The sample sits 0.005 from the first lamp on x, inside the 0.01 box, so one frame
        // restores it; the lamp at x 5 has none and keeps range 0.
        VectorCache.LampSettingsByPosition[new Vector3(1.005f, 2f, 3f)] = System.Tuple.Create(0.2f, 0.4f, 0.6f, 9f, 2f);
        StandInLoop.Frame();
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 1f), light.color);
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.7f), material.color);
        // On restore, range 9 gives fade distance 45 and intensity 2 times the same 273.06668.
        Assert.Equal((9f, 45f, 2f * 273.06668f), (lightData.range, lightData.fadeDistance, light.intensity));
        Assert.Equal(0f, unsampled.range);
    }

    /// <summary>A save path and the samples file that the plug-in keeps for it.</summary>
    private static (string, string) SavePaths(string level, bool legacy)
    {
        // The legacy samples name leaves out the 123 part and its separator; otherwise the file
        // name is built from the same parts as the save path.
        string source = nameof(Sons) + '/' + StringResolver.BuildSecondKey13() + "123/" + StringResolver.ReadAlternateEntry() + '/' + level;
        string file = ProgramFolder + StringResolver.ResolveFirstString22() + StringResolver.ReadEncodedEntry() + (legacy ? string.Empty : "123" + StringResolver.LookupSecondary6())
            + StringResolver.ReadAlternateEntry() + StringResolver.LookupSecondary6() + level + StringResolver.BuildSecondaryKey15();
        return (source, file);
    }

    [Fact]
    public void SavingWritesTheSamplesFile()
    {
        (string source, string file) = SavePaths(nameof(SavingWritesTheSamplesFile), false);
        VectorCache.LampSettingsByPosition[new Vector3(1.5f, 2f, 3f)] = System.Tuple.Create(0.5f, 1f, 0f, 6f, 1.5f);
        VectorCache.LampSettingsByPosition[new Vector3(4f, 5f, 6f)] = null;
        string separator = StringResolver.ResolveLabel3();
        try
        {
            // A save with a null source writes no samples file.
            SaveGameManager.SaveGame(null, nameof(SaveGameManager), null, true);
            Assert.False(File.Exists(file));
            SaveGameManager.SaveGame(source, nameof(SaveGameManager), null, true);
            // The file holds a header, the one non-null sample as eight numbers (position, then
            // colour, range and intensity) and a trailer; the null entry is left out, and the log
            // reports 1 with the path.
            Assert.Equal(StringResolver.ResolveSecondEntry16() + string.Join(separator, "1.5", "2", "3", "0.5", "1", "0", "6", "1.5") + StringResolver.GetSecondaryString9(), File.ReadAllText(file));
            Assert.Equal(1, LogCount(1 + StringResolver.BuildAlternateName() + file));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void LoadingReadsAHandMadeFileAndMovesTheLegacyName()
    {
        (string source, string file) = SavePaths(nameof(LoadingReadsAHandMadeFileAndMovesTheLegacyName), false);
        (string _, string legacy) = SavePaths(nameof(LoadingReadsAHandMadeFileAndMovesTheLegacyName), true);
        // This stale sample is gone after loading, so a load replaces what was held.
        VectorCache.LampSettingsByPosition[new Vector3(9f, 9f, 9f)] = System.Tuple.Create(1f, 1f, 1f, 6f, 1f);
        Directory.CreateDirectory(Path.GetDirectoryName(legacy));
        // Of these lines only position 1,2,3 survives: the 4,5,6 line with range 501 and the
        // short, blank and non-numeric lines add nothing, and the last line, 0.001 away,
        // overwrites the values under the existing key despite its empty field.
        File.WriteAllLines(legacy, new[] { "1;2;3;0.5;0.25;1;9;2", "1;2;3;1.5;0.25;1;9;2", "4;5;6;0.5;0.25;1;501;2", "4;5", string.Empty, "x;5;6;0.5;0.25;1;9;2", "1.001;2;3;;0;0;0;12;3" });
        try
        {
            SaveGameManager.LoadSave(source, nameof(SaveGameType), SaveGameType.SinglePlayer);
            // Loading moves the legacy-named file to the new name, and the log reports 2 with the
            // new path.
            Assert.False(File.Exists(legacy));
            Assert.True(File.Exists(file));
            Assert.Equal(new Vector3(1f, 2f, 3f), VectorCache.LampSettingsByPosition.Single().Key);
            Assert.Equal(System.Tuple.Create(0f, 0f, 0f, 12f, 3f), VectorCache.LampSettingsByPosition.Single().Value);
            Assert.Equal(1, LogCount(2 + StringResolver.ResolveFirstLabel2() + file));
        }
        finally
        {
            File.Delete(file);
            File.Delete(legacy);
        }
    }
}
