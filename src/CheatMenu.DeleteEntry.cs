/*
 * Deletes the on-disk file for a language entry and drops the first matching entry from
 * ItemEntries, logging a missing file or a delete error without stopping the removal.
 */
using System;
using System.IO;
using UnityEngine;
using Path = Il2CppSystem.IO.Path;


public partial class CheatMenu : MonoBehaviour
{
    private void DeleteEntry(ItemEntry entry)
    {
        for (var index = 0; index < ItemEntries.Count; index++)
        {
            if (ItemEntries[index] == null) continue;

            // Null slots are skipped, and only an entry whose LanguageCode compares equal to the
            // given one goes on.
            if (ItemEntries[index].LanguageCode.CompareTo(entry.LanguageCode) != 0) continue;
            // Builds the path from the executing assembly's folder, with backslashes turned into
            // forward slashes, and the language code between two resolved strings.
            var filePath = Path.GetDirectoryName((Il2CppSystem.Reflection.Assembly.GetExecutingAssembly().Location)).Replace('\\', '/')
                         + StringResolver.ResolveFirst12() + entry.LanguageCode + StringResolver.BuildSecondaryKey15();
            try
            {
                // A missing file is only logged, and any exception is caught, so the entry is
                // still removed below.
                if (File.Exists(filePath)) File.Delete(filePath);
                else
                    AwesomeMenuPlugin.LogMessage(StringResolver.ResolveSecondString14() + filePath + StringResolver.BuildPrimaryKey13());
            }
            catch (Exception e)
            {
                AwesomeMenuPlugin.LogMessage($"{StringResolver.ResolveAlternateName6()}{entry.LanguageCode}{StringResolver.LookupPrimary7()}{filePath}{StringResolver.ResolveLookupB()}{e}{StringResolver.ResolveFirstValue2()}");
            }

            targetTag = (StringResolver.GetAlternateLookupValue());
            // Removing during the loop is harmless because the break follows, so only the first
            // match is removed.
            ItemEntries.RemoveAt(index);
            AwesomeMenuPlugin.LogMessage($"{StringResolver.ReadFirstName()}{entry.LanguageCode}{StringResolver.DecryptSecondString()}");
            break;
        }
    }
}
