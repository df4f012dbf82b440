/*
 * Fills a 5 by 5 texture with BackgroundColor and builds the GUIStyles the interface draws with,
 * each copied from a GUI.skin label, button or toggle style with its own font settings. The first
 * call sets IsInitialized and creates every style. Later calls only replace the texture and
 * BackgroundStyle, picking up a changed BackgroundColor. The first call reads GUI.skin, which
 * Unity allows only during OnGUI.
 */
using UnityEngine;

internal static partial class ButtonStyleFactory
{
    public static void BuildTexture()
    {
        // Later calls only rebuild the texture and BackgroundStyle, so the other styles keep their
        // original font sizes until restart.
        if (IsInitialized)
        {
            // The old texture is native memory that nothing else holds once BackgroundStyle is rebuilt.
            Object.Destroy(BackgroundTexture);
            // Every pixel gets the same colour, so the texture is one flat colour; 5 by 5 means 25
            // SetPixel calls.
            BackgroundTexture = new Texture2D(5, 5);
            for (int y = 0; y < BackgroundTexture.height; y++)
            {
                for (int x = 0; x < BackgroundTexture.width; x++)
                {
                    BackgroundTexture.SetPixel(x, y, BackgroundColor);
                }
            }
            // SetPixel changes stay on the CPU copy until Apply uploads them, so without it the
            // new colour would not show.
            BackgroundTexture.Apply();

            // BackgroundStyle is rebuilt so its background points at the new texture in the current
            // BackgroundColor.
            BackgroundStyle = new GUIStyle();
            BackgroundStyle.normal.background = BackgroundTexture;
            return;
        }

        // Set before anything is built, so every later call takes the rebuild branch above.
        IsInitialized = true;
        BackgroundTexture = new Texture2D(5, 5);
        for (int h = 0; h < BackgroundTexture.height; h++)
        {
            for (int i = 0; i < BackgroundTexture.width; i++)
            {
                BackgroundTexture.SetPixel(i, h, BackgroundColor);
            }
        }
        BackgroundTexture.Apply();

        TitleStyle = new GUIStyle(GUI.skin.label) { fontSize = MediumFontSize };
        ErrorStyle = new GUIStyle(GUI.skin.label) { fontSize = SmallFontSize };
        HintStyle = new GUIStyle(GUI.skin.label) { fontSize = LargeFontSize };
        ButtonStyle = new GUIStyle(GUI.skin.label) { fontSize = MediumFontSize, fontStyle = FontStyle.Bold };
        FooterStyle = new GUIStyle(GUI.skin.label) { fontSize = LargeFontSize, fontStyle = FontStyle.Bold };
        TextFieldStyle = new GUIStyle(GUI.skin.label) { fontSize = MediumFontSize, fontStyle = FontStyle.Italic };
        BoxStyle = new GUIStyle(GUI.skin.label) { fontSize = MediumFontSize, fontStyle = FontStyle.BoldAndItalic };
        DropdownStyle = new GUIStyle(GUI.skin.button) { fontSize = MediumFontSize, richText = true };
        SelectionStyle = new GUIStyle(GUI.skin.button) { fontSize = MediumFontSize, fontStyle = FontStyle.Bold };
        DropdownStyle.richText = true;
        // These two take their font size from Margin, not from one of the font size fields.
        TooltipStyle = new GUIStyle(GUI.skin.button) { fontSize = Margin, richText = true };
        ItemStyle = new GUIStyle(GUI.skin.button) { fontSize = Margin, fontStyle = FontStyle.Bold, richText = true };
        LabelStyle = new GUIStyle(GUI.skin.button) { fontSize = LargeFontSize };
        BoxStyle2 = new GUIStyle(GUI.skin.button) { fontSize = LargeFontSize, fontStyle = FontStyle.Bold };

        // Built from an empty style rather than the skin, so it carries only the flat background
        // texture.
        BackgroundStyle = new GUIStyle();
        BackgroundStyle.normal.background = BackgroundTexture;

        ToggleStyle = new GUIStyle(GUI.skin.toggle) { fontSize = MediumFontSize };
    }
}
