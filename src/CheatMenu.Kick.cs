/*
 * Kicks a player by Steam id and logs the result. A zero id is only logged and nothing is kicked.
 * Otherwise the player-roles singleton does the kick when it exists, with CoopKick as the
 * fallback. A log line then records the name and the id.
 */
using System.Globalization;
using Endnight.Types;
using Sons.Multiplayer;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private void KickPlayerWithNotice(ulong steamId, string playerName)
    {
        if (steamId == 0)
        {
            // A null name is replaced by the same resolved placeholder here and in the success log
            // below.
            AwesomeMenuPlugin.LogMessage(StringResolver.BuildFirstKey7() + (playerName ?? StringResolver.ResolveSecond25()) + StringResolver.BuildPrimaryKey13());
            return;
        }

        MultiplayerPlayerRoles roles = SingletonBehaviour<MultiplayerPlayerRoles>.GetInstance();
        if (roles != null)
        {
            roles.KickPlayer(steamId, -1, StringResolver.ReadPrimaryPage());
        }
        else
        {
            CoopKick.KickPlayer(steamId, -1, StringResolver.ReadPrimaryPage());
        }

        AwesomeMenuPlugin.LogMessage($"{StringResolver.LookupSecondary9()}{playerName ?? StringResolver.ResolveSecond25()}{StringResolver.ResolveSecondValue4()}{steamId.ToString(CultureInfo.InvariantCulture)}{StringResolver.ResolveFirstKey7()}");
    }
}
