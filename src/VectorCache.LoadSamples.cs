/*
 * Rebuilds the shared LampSettingsByPosition map from a semicolon-separated text file whose
 * location is built from the save path, the assembly folder and resolved text pieces. A file under
 * an older name without the name segment is moved to the newer name first. Each valid line becomes
 * a position and five values, and positions near an existing entry update that entry instead of
 * adding one.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Sons.Save;
using UnityEngine;

public partial class VectorCache {
    /// <summary>
    /// Loads the per-save file into LampSettingsByPosition. A null path or ltype returns before the clear,
    /// so earlier entries stay.
    /// </summary>
    public static void LoadPositionSamples(string path, string ltype, SaveGameType saveGameType) {
        if (path == null) {
            return;
        }
        if (ltype == null) {
            return;
        }
        // The clear runs only after both null checks, so from here on earlier entries are lost
        // even when no file is found below.
        LampSettingsByPosition.Clear();
        string type = TextAfterLastSeparator(path);
        string name = ExtractBetween(path);
        // Takes the folder of the executing assembly, turns its backslashes into forward slashes
        // and appends a resolved suffix.
        string folder = string.Concat(Il2CppSystem.IO.Path.GetDirectoryName(Il2CppSystem.Reflection.Assembly.GetExecutingAssembly().Location).Replace('\\', '/'), StringResolver.ResolveFirstString22());
        // The first resolved marker found in path wins, then the second, and the third value is
        // the fallback when neither occurs.
        string kind = path.Contains(StringResolver.ReadAlternateEntry())
            ? StringResolver.ReadAlternateEntry()
            : path.Contains(StringResolver.ResolveSecondString15())
                ? StringResolver.ResolveSecondString15()
                : StringResolver.ResolveTableString3();
        string filePath = string.Concat(folder, $"{StringResolver.ReadEncodedEntry()}{name}{StringResolver.LookupSecondary6()}{kind}{StringResolver.LookupSecondary6()}{type ?? StringResolver.LookupPrimary17()}{StringResolver.BuildSecondaryKey15()}");
        // Same as filePath but without the name segment; when type is null both use the same
        // resolved default.
        string legacyPath = string.Concat(folder, $"{StringResolver.ReadEncodedEntry()}{kind}{StringResolver.LookupSecondary6()}{type ?? StringResolver.LookupPrimary17()}{StringResolver.BuildSecondaryKey15()}");
        // The move happens only if the newer file is absent, and a failed move is swallowed, so
        // the existence check below decides what happens.
        if (File.Exists(legacyPath) && !File.Exists(filePath)) {
            try {
                File.Move(legacyPath, filePath);
            } catch {
            }
        }
        if (!File.Exists(filePath)) {
            return;
        }
        string[] lines = null;
        try {
            lines = File.ReadAllLines(filePath, Encoding.UTF8);
        } catch (Exception ex) {
            lines = null;
            AwesomeMenuPlugin.LogMessage($"{StringResolver.BuildPrimaryText2()}{filePath}{StringResolver.ResolveLookupB()}{ex}{StringResolver.ResolveFirstValue2()}");
        }
        int count = 0;
        if (lines != null && lines.Length != 0) {
            for (int index = 0; index < lines.Length; index++) {
                string line = lines[index];
                if (string.IsNullOrWhiteSpace(line)) {
                    continue;
                }
                // Empty fields are dropped, which shifts later fields left; fields past the eighth
                // are ignored.
                string[] parts = line.Split(';', StringSplitOptions.RemoveEmptyEntries);
                if (parts == null || parts.Length < 8) {
                    continue;
                }
                // Invariant culture makes '.' the decimal mark. Any failing field skips the whole
                // line, so "0;1;2;0.5;0.5;0.5;100;600" is rejected because 600 exceeds 500.
                if (float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)
                    && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float z)
                    && float.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out float first) && first >= 0f && first <= 1f
                    && float.TryParse(parts[4], NumberStyles.Float, CultureInfo.InvariantCulture, out float second) && second >= 0f && second <= 1f
                    && float.TryParse(parts[5], NumberStyles.Float, CultureInfo.InvariantCulture, out float third) && third >= 0f && third <= 1f
                    && float.TryParse(parts[6], NumberStyles.Float, CultureInfo.InvariantCulture, out float fourth) && fourth >= 0f && fourth <= 500f
                    && float.TryParse(parts[7], NumberStyles.Float, CultureInfo.InvariantCulture, out float fifth) && fifth >= 0f && fifth <= 500f) {
                    Vector3 position = new Vector3(x, y, z);
                    Tuple<float, float, float, float, float> values = new Tuple<float, float, float, float, float>(first, second, third, fourth, fifth);
                    // TryAdd leaves an existing equal key unchanged, yet count still rises for
                    // that line.
                    if (HasLampSettingsNear(position)) {
                        UpdateNearbyEntry(position, values);
                    } else {
                        LampSettingsByPosition.TryAdd(position, values);
                    }
                    count++;
                }
            }
        }
        AwesomeMenuPlugin.LogMessage($"{count}{StringResolver.ResolveFirstLabel2()}{filePath}{StringResolver.GetPrimaryLabel()}");
    }
}
