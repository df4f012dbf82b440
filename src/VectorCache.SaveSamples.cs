/*
 * Saves the LampSettingsByPosition map as a text file in a directory beside the running assembly.
 * The static method takes the level and folder names from source and builds the file path from
 * them and StringResolver fragments. It creates the directory if needed, builds the text one line
 * per entry, writes it as UTF-8 and logs the result or any exception.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public partial class VectorCache
{
    /// <summary>
    /// Writes one line per non-null entry in LampSettingsByPosition: three position coordinates, then the
    /// five tuple values. Nothing happens when source or context is null.
    /// </summary>
    public static void SavePositionSamples(string source, string context, string label, bool enabled)
    {
        if (source == null) { return; }
        if (context == null) { return; }

        string levelName = TextAfterLastSeparator(source);
        string folderName = ExtractBetween(source);

        // Folder of the running assembly, with forward slashes
        string assemblyDirectory = Il2CppSystem.IO.Path.GetDirectoryName(Il2CppSystem.Reflection.Assembly.GetExecutingAssembly().Location);
        string baseDirectory = assemblyDirectory.Replace('\\', '/') + StringResolver.ResolveFirstString22();

        // The middle path segment comes from the first of two StringResolver fragments that source
        // contains, with a third as fallback; a null levelName is replaced by a further fragment.
        string filePath = baseDirectory + $"{StringResolver.ReadEncodedEntry()}{folderName}{StringResolver.LookupSecondary6()}{(source.Contains(StringResolver.ReadAlternateEntry()) ? StringResolver.ReadAlternateEntry() : (source.Contains(StringResolver.ResolveSecondString15()) ? StringResolver.ResolveSecondString15() : StringResolver.ResolveTableString3()))}{StringResolver.LookupSecondary6()}{levelName ?? StringResolver.LookupPrimary17()}{StringResolver.BuildSecondaryKey15()}";

        if (!Directory.Exists(baseDirectory))
        {
            try { Directory.CreateDirectory(baseDirectory); } catch (Exception ex) { AwesomeMenuPlugin.LogMessage($"{StringResolver.ComputeSecondKey4()}{baseDirectory}{StringResolver.ResolveLookupB()}{ex}{StringResolver.ResolveFirstValue2()}"); }
        }

        // Existence is checked again because a failed CreateDirectory is only logged, not
        // rethrown, so writing is skipped in that case.
        if (Directory.Exists(baseDirectory))
        {
            // The text starts from a resolved string, so count tracks only the entry lines added
            // after it.
            string content = StringResolver.ResolveSecondEntry16();
            int count = 0;

            if (LampSettingsByPosition.Count > 0)
            {
                foreach (KeyValuePair<Vector3, Tuple<float, float, float, float, float>> pair in LampSettingsByPosition)
                {
                    if (pair.Value != null)
                    {
                        string separator = StringResolver.ResolveLabel3();
                        // InvariantCulture keeps the decimal point fixed whatever the system
                        // locale, so 1.5 is written as 1.5 and never 1,5.
                        content += $@"{pair.Key.x.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Key.y.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Key.z.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Value.Item1.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Value.Item2.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Value.Item3.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Value.Item4.ToString(CultureInfo.InvariantCulture)}{separator}{pair.Value.Item5.ToString(CultureInfo.InvariantCulture)}" + StringResolver.GetSecondaryString9();
                        count++;
                    }
                }
            }

            // Text that is empty or only whitespace is not written and nothing is logged.
            if (!string.IsNullOrWhiteSpace(content))
            {
                try
                {
                    // WriteAllText replaces any existing file at filePath.
                    File.WriteAllText(filePath, content, Encoding.UTF8);
                    AwesomeMenuPlugin.LogMessage($"{count}{StringResolver.BuildAlternateName()}{filePath}{StringResolver.GetPrimaryLabel()}");
                }
                catch (Exception ex)
                {
                    AwesomeMenuPlugin.LogMessage($"{StringResolver.ComposeKeyTwo()}{filePath}{StringResolver.ResolveLookupB()}{ex}{StringResolver.ResolveFirstValue2()}");
                }
            }
        }
    }
}
