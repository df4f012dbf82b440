/*
 * Holds static layout sizes, font sizes, colors, a background texture and GUIStyle slots, readable
 * by any code in the assembly. The static constructor gives the numbers and colors their defaults
 * and leaves the texture and every style null with IsInitialized false, so readers see null styles
 * until something assigns them.
 */
using UnityEngine;

internal static partial class ButtonStyleFactory
{
    public static float PanelWidth;
    public static float PanelHeight;
    public static Texture2D BackgroundTexture;
    public static Color BackgroundColor;
    public static bool IsInitialized;
    public static GUIStyle TitleStyle;
    public static GUIStyle HintStyle;
    public static GUIStyle ErrorStyle;
    public static int Margin;
    public static GUIStyle ButtonStyle;
    public static GUIStyle FooterStyle;
    public static GUIStyle TextFieldStyle;
    public static GUIStyle BoxStyle;
    public static GUIStyle LabelStyle;
    public static GUIStyle TooltipStyle;
    public static GUIStyle BoxStyle2;
    public static GUIStyle ToggleStyle;
    public static GUIStyle DropdownStyle;
    public static GUIStyle SelectionStyle;
    public static GUIStyle ItemStyle;
    public static GUIStyle BackgroundStyle;
    public static int MediumFontSize;
    public static Color AccentColor;
    public static int LargeFontSize;
    public static int SmallFontSize;
    public static Color HighlightColor;

    /// <summary>
    /// Runs once, before the first access to any member of the class.
    /// </summary>
    static ButtonStyleFactory()
    {
        IsInitialized = false;
        MediumFontSize = 18;
        SmallFontSize = 16;
        Margin = 20;
        LargeFontSize = 24;
        PanelWidth = 190f;
        PanelHeight = 40f;
        // Black at 70 percent opacity.
        BackgroundColor = new Color(0f, 0f, 0f, 0.7f);
        BackgroundTexture = null;
        // Dividing by 255 turns 0–255 channel values into Unity's 0–1 range, so 184f / 255f is
        // about 0.72; alpha defaults to 1.
        AccentColor = new Color(255f / 255f, 184f / 255f, 28f / 255f);
        // Same conversion as the accent color: 118f / 255f is about 0.46, and alpha is again 1.
        HighlightColor = new Color(238f / 255f, 118f / 255f, 0f);
        // Every style starts null.
        TitleStyle = null;
        ErrorStyle = null;
        HintStyle = null;
        ButtonStyle = null;
        FooterStyle = null;
        TextFieldStyle = null;
        BoxStyle = null;
        DropdownStyle = null;
        LabelStyle = null;
        SelectionStyle = null;
        TooltipStyle = null;
        ItemStyle = null;
        BoxStyle2 = null;
        BackgroundStyle = null;
        ToggleStyle = null;
    }
}
