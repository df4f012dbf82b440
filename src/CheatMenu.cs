/*
 * Draws an IMGUI menu that the Insert key opens and closes, and keeps static feature flags that
 * the static hook methods turn into allow or deny answers. Start collects matching files from the
 * plugin folder as entries. Update toggles the menu, reapplies the input state, keeps looking up
 * the debug console until it is found, and calls the free-camera and block-damage steps only while
 * their state is unsettled. OnGUI lays out a fixed block of rows through Cell, then one row per
 * recorded player and one per entry.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Construction;
using Sons.Ai.Vail;
using Sons.Atmosphere;
using Sons.Item;
using Sons.Weapon;
using TheForest;
using UnityEngine;
using Path = Il2CppSystem.IO.Path;

/// <summary>
/// Holds the part of a matching file name between the prefix and the extension, as collected by
/// Start.
/// </summary>
public class ItemEntry
{
    public string LanguageCode;
}

public partial class CheatMenu : MonoBehaviour
{
    /// <summary>
    /// These are static so that the static hooks and other classes can read them without an
    /// instance; OnGUI writes them through its toggles.
    /// </summary>
    public static bool ShowCoordinates;
    public static bool EnableNpcEsp;
    public static bool ShowItemList;
    public static bool EnableFreeCamera;
    public static bool IsMenuOpen;
    // The menu is open, as last applied; the pause menu stays shut meanwhile.
    public static bool MenuHoldsInput;
    // Lamps are recoloured when their switch is toggled.
    public static bool RecolourLamps;
    public static bool FreezeEnemies;
    public static bool InfiniteFuel;
    public static int MenuFramesLeft;

    // Lamp settings: colour, range and intensity.
    public static float lampRed = 1f;
    public static float lampGreen = 1f;
    public static float lampBlue = 1f;
    /// <summary>
    /// OnGUI lets range and intensity run from 0 to 500 and each colour channel from 0 to 1.
    /// </summary>
    public static float lampRange = 6f;
    public static float lampIntensity = 1.5f;

    /// <summary>
    /// Filled once in Start; each entry adds one row to the menu and one to the box height.
    /// </summary>
    public List<ItemEntry> ItemEntries = new List<ItemEntry>();
    private DebugConsole ConsoleHandle;

    // Plasma lighter radius: the typed text, the text last taken, the radius and the radius last applied.
    private string radiusText = string.Empty;
    private string takenRadiusText = string.Empty;
    /// <summary>
    /// UpdatePlasmaLighters passes this as the light range instead of lampRange.
    /// </summary>
    private float lighterRadius;
    private float appliedLighterRadius;

    // Player limit: the typed text, the text last taken, the number taken and the limit applied.
    private string playerLimitText = string.Empty;
    private string takenPlayerLimitText = string.Empty;
    private int requestedPlayerLimit;
    private int playerLimit;

    // Time speed readout.
    private float timeSpeed;
    private float lastTimeSpeed;
    private float timeSpeedBarValue;
    private string timeSpeedText = string.Empty;
    private string notice = string.Empty;
    private bool isTimeSpeedRead;

    // Block damage baseline.
    private float blockDamageMultiplier;
    private float lastBlockDamageMultiplier;
    private float baseBlockDamageMultiplier;
    private bool hasBlockDamageBaseline;

    private bool isFreeCameraApplied;
    private string targetTag = string.Empty;
    private int activeNodeCount;

    /// <summary>
    /// The dictionary is created on first use. A repeated id overwrites its name rather than adding
    /// a second row.
    /// </summary>
    public static void RecordPlayer(ulong steamId, string name)
    {
        if (playerNames == null)
        {
            playerNames = new Dictionary<ulong, string>();
        }
        playerNames[steamId] = name;
    }

    /// <summary>
    /// Both take the switch as __instance and hand it straight to VectorCache.
    /// </summary>
    public static void RecolourSwitchLamps(ElectricDeviceSwitch __instance) => VectorCache.ApplySwitchVisuals(__instance);

    public static void RestoreSwitchLamps(ElectricDeviceSwitch __instance) => VectorCache.ApplySwitchLighting(__instance);

    /// <summary>
    /// Each of these three hooks depends only on its flag and returns false while that feature is
    /// on.
    /// </summary>
    private static bool IsPauseMenuAllowed() => !MenuHoldsInput;

    private static bool IsActorAllowed(VailActor actor) => !FreezeEnemies;

    private static bool IsFuelDrainAllowed(ChainsawWeaponController chainsaw) => !InfiniteFuel;

    private void UpdatePlasmaLighters()
    {
        ApplyToPlasmaLighters(lampRed, lampGreen, lampBlue, lighterRadius, lampIntensity);
    }

    /// <summary>
    /// A lighter without a light is left unchanged. Alpha is fixed at 1, radius becomes the range
    /// and force becomes the intensity.
    /// </summary>
    private static void ApplyToPlasmaLighter(PlasmaLighterController lighter, float x, float y, float z, float radius, float force)
    {
        Light light = lighter._light;
        if (light == null)
        {
            return;
        }
        light.color = new Color(x, y, z, 1f);
        light.range = radius;
        light.intensity = force;
    }

    /// <summary>
    /// The backslashes are replaced so that the forward-slash paths from GetFiles can match the
    /// prefix. The folder searched is the directory part of the prefix.
    /// </summary>
    private void Start()
    {
        // The same folder, prefix and extension as the files that DeleteEntry removes.
        string prefix = Path.GetDirectoryName(Il2CppSystem.Reflection.Assembly.GetExecutingAssembly().Location).Replace('\\', '/') + StringResolver.ResolveFirst12();
        string extension = StringResolver.BuildSecondaryKey15();
        foreach (string file in Directory.GetFiles(System.IO.Path.GetDirectoryName(prefix)))
        {
            string filePath = file.Replace('\\', '/');
            // The length check keeps the Substring length from going negative. For example, a
            // 10-character prefix and a 4-character extension on a 16-character path leave the 2
            // characters between them.
            if (filePath.Length >= prefix.Length + extension.Length && filePath.StartsWith(prefix) && filePath.EndsWith(extension))
            {
                ItemEntries.Add(new ItemEntry { LanguageCode = filePath.Substring(prefix.Length, filePath.Length - prefix.Length - extension.Length) });
            }
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Insert))
        {
            // The toggle happens before ApplyMenuInputState, so the new state takes effect in the
            // same frame.
            IsMenuOpen = !IsMenuOpen;
        }
        ApplyMenuInputState();
        if (ConsoleHandle == null)
        {
            // FindObjectOfType runs every frame until a console exists, which costs a scene search
            // each frame.
            ConsoleHandle = Object.FindObjectOfType<DebugConsole>();
        }
        // The free camera is only reapplied when the flag and the applied state differ.
        if (EnableFreeCamera != isFreeCameraApplied)
        {
            ApplyFreeCamera();
        }
        if (!hasBlockDamageBaseline)
        {
            TrackBlockDamage();
        }
        SyncLighterRadius();
    }

    /// <summary>
    /// Each cell is 2·PanelWidth/columns wide, so the default two columns give PanelWidth each and
    /// three give two thirds of it. The row index is offset by 1 so that band 0 is left for the box
    /// title.
    /// </summary>
    private static Rect Cell(int row, int column, int columns = 2)
    {
        float width = 2f * ButtonStyleFactory.PanelWidth / columns;
        return new Rect(ButtonStyleFactory.Margin + column * width, ButtonStyleFactory.Margin + (row + 1) * ButtonStyleFactory.PanelHeight, width, ButtonStyleFactory.PanelHeight);
    }

    /// <summary>
    /// Draws a label in the left cell and a slider from 0 to max in the right cell, and returns the
    /// slider value for the caller to store.
    /// </summary>
    private static float Slider(int row, string label, float value, float max)
    {
        GUI.Label(Cell(row, 0), label, ButtonStyleFactory.TitleStyle);
        return GUI.HorizontalSlider(Cell(row, 1), value, 0f, max);
    }

    private void OnGUI()
    {
        // The styles are built even while the menu is closed, on the first OnGUI call.
        if (!ButtonStyleFactory.IsInitialized)
        {
            ButtonStyleFactory.BuildTexture();
        }
        if (!IsMenuOpen)
        {
            return;
        }

        // Twenty bands cover the title and fixed rows 0 to 18, so the box ends below the last
        // player and entry rows. For example, 2 players and 3 entries give 25 bands.
        int rows = 20 + (playerNames?.Count ?? 0) + ItemEntries.Count;
        GUI.Box(new Rect(ButtonStyleFactory.Margin, ButtonStyleFactory.Margin, 2f * ButtonStyleFactory.PanelWidth, rows * ButtonStyleFactory.PanelHeight), StringResolver.ResolveMenuTitle(), ButtonStyleFactory.BackgroundStyle);

        ShowCoordinates = GUI.Toggle(Cell(0, 0), ShowCoordinates, StringResolver.ResolveCoordinatesLabel(), ButtonStyleFactory.ToggleStyle);
        EnableNpcEsp = GUI.Toggle(Cell(1, 0), EnableNpcEsp, StringResolver.ResolveNpcEspLabel(), ButtonStyleFactory.ToggleStyle);
        ShowItemList = GUI.Toggle(Cell(2, 0), ShowItemList, StringResolver.ResolveItemListLabel(), ButtonStyleFactory.ToggleStyle);
        EnableFreeCamera = GUI.Toggle(Cell(3, 0), EnableFreeCamera, StringResolver.ResolveFreeCameraLabel(), ButtonStyleFactory.ToggleStyle);
        // Unticking this closes the menu, though the rest of this frame is still drawn.
        IsMenuOpen = GUI.Toggle(Cell(4, 0), IsMenuOpen, StringResolver.ResolveMenuOpenLabel(), ButtonStyleFactory.ToggleStyle);
        MenuHoldsInput = GUI.Toggle(Cell(5, 0), MenuHoldsInput, StringResolver.ResolveMenuHoldsInputLabel(), ButtonStyleFactory.ToggleStyle);
        RecolourLamps = GUI.Toggle(Cell(6, 0), RecolourLamps, StringResolver.ResolveRecolourLampsLabel(), ButtonStyleFactory.ToggleStyle);
        FreezeEnemies = GUI.Toggle(Cell(7, 0), FreezeEnemies, StringResolver.ResolveFreezeEnemiesLabel(), ButtonStyleFactory.ToggleStyle);
        InfiniteFuel = GUI.Toggle(Cell(8, 0), InfiniteFuel, StringResolver.ResolveInfiniteFuelLabel(), ButtonStyleFactory.ToggleStyle);

        lampRed = Slider(9, StringResolver.ResolveLampRedLabel(), lampRed, 1f);
        lampGreen = Slider(10, StringResolver.ResolveLampGreenLabel(), lampGreen, 1f);
        lampBlue = Slider(11, StringResolver.ResolveLampBlueLabel(), lampBlue, 1f);
        lampRange = Slider(12, StringResolver.ResolveLampRangeLabel(), lampRange, 500f);
        lampIntensity = Slider(13, StringResolver.ResolveLampIntensityLabel(), lampIntensity, 500f);

        GUI.Label(Cell(14, 0), StringResolver.ResolveRadiusLabel(), ButtonStyleFactory.TitleStyle);
        // Only the text is kept here. Nothing in OnGUI parses it.
        radiusText = GUI.TextField(Cell(14, 1), radiusText, ButtonStyleFactory.TextFieldStyle);

        playerLimitText = GUI.TextField(Cell(15, 0), playerLimitText, ButtonStyleFactory.TextFieldStyle);
        if (GUI.Button(Cell(15, 1), StringResolver.ResolvePlayerLimitLabel(), ButtonStyleFactory.SelectionStyle))
        {
            // The typed limit is only submitted on a button press, not as it is typed.
            SubmitPlayerLimit();
        }

        string[] rainLabels = { StringResolver.ResolveLightRainLabel(), StringResolver.ResolveMediumRainLabel(), StringResolver.ResolveHeavyRainLabel() };
        WeatherSystem.RainType[] rainTypes = { WeatherSystem.RainType.Light, WeatherSystem.RainType.Medium, WeatherSystem.RainType.Heavy };
        for (int index = 0; index < rainTypes.Length; index++)
        {
            // Because of the short-circuit, the weather system is only searched for on a click,
            // and a click does nothing if none exists.
            if (GUI.Button(Cell(16, index, rainTypes.Length), rainLabels[index], ButtonStyleFactory.SelectionStyle) && Object.FindObjectOfType<WeatherSystem>() is WeatherSystem weatherSystem)
            {
                ApplyRainStorm(weatherSystem, rainTypes[index]);
            }
        }

        if (GUI.Button(Cell(17, 0), StringResolver.ResolveTimeSpeedLabel(), ButtonStyleFactory.SelectionStyle))
        {
            RefreshSpeed();
        }
        GUI.Label(Cell(17, 1), notice, ButtonStyleFactory.TitleStyle);

        if (GUI.Button(Cell(18, 0), StringResolver.ResolveBlueprintCountLabel(), ButtonStyleFactory.SelectionStyle))
        {
            // A null result shows as 0, and the count only changes on a click.
            activeNodeCount = CollectActiveNodes()?.Count ?? 0;
        }
        GUI.Label(Cell(18, 1), activeNodeCount.ToString(CultureInfo.InvariantCulture), ButtonStyleFactory.TitleStyle);

        int row = 19;
        if (playerNames != null)
        {
            foreach (KeyValuePair<ulong, string> player in playerNames)
            {
                GUI.Label(Cell(row, 0), player.Value, ButtonStyleFactory.TitleStyle);
                // row++ moves to the next row only after the label has used the current one.
                if (GUI.Button(Cell(row++, 1), StringResolver.ResolveKickLabel(), ButtonStyleFactory.SelectionStyle))
                {
                    KickPlayerWithNotice(player.Key, player.Value);
                }
            }
        }

        // Indexed, since DeleteEntry removes from the list.
        for (int index = 0; index < ItemEntries.Count; index++)
        {
            GUI.Label(Cell(row, 0), ItemEntries[index].LanguageCode, ButtonStyleFactory.TitleStyle);
            if (GUI.Button(Cell(row++, 1), StringResolver.ResolveDeleteLabel(), ButtonStyleFactory.SelectionStyle))
            {
                // After a removal, the next entry moves into this index and is skipped until the
                // next frame.
                DeleteEntry(ItemEntries[index]);
            }
        }
    }
}
