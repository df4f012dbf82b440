using System.Collections.Generic;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    public static Dictionary<ulong, string> playerNames;

    /// <summary>
    /// Sets the result to true when the Steam ID is listed in playerNames.
    /// A result that is already true is left as it is.
    /// </summary>
    public static void IsSteamIdListed(ref bool __result, ulong steamId)
    {
        if (__result) return;
        if (playerNames == null) return;
        if (!playerNames.ContainsKey(steamId)) return;
        __result = true;
    }
}
