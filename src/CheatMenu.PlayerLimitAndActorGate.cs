/*
 * Applies a requested member limit to the active co-op lobby, mirrors it into the text fields and
 * any pause-menu player lists, then logs it; a separate static check reports whether a given
 * VailActor may update.
 */
using System.Collections.Generic;
using System.Globalization;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Sons.Ai.Vail;
using Sons.Gui;
using Sons.Multiplayer;
using Sons.Multiplayer.Gui;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
	/// <summary>
	/// Does nothing without an active lobby; a request outside -2 to 36 is logged and refused, so
	/// 40 is rejected while 8 is applied.
	/// </summary>
	private void ApplyPlayerLimit()
	{
		CoopLobby coopLobby = CoopLobbyManager.GetActiveInstance();
		if (coopLobby is null)
		{
			return;
		}
		if (requestedPlayerLimit < -2 || requestedPlayerLimit > 36)
		{
			AwesomeMenuPlugin.LogMessage(StringResolver.ResolveFirst18());
			return;
		}
		playerLimit = requestedPlayerLimit;
		// Both text fields get the invariant-culture string, so the displayed value matches the
		// applied one.
		takenPlayerLimitText = playerLimit.ToString(CultureInfo.InvariantCulture);
		playerLimitText = takenPlayerLimitText;
		coopLobby.SetMemberLimit(playerLimit);
		// Open player lists are refreshed only while the pause menu is active, skipping null
		// entries.
		if (PauseMenu.IsActive)
		{
			Il2CppArrayBase<ActivePlayerList> playerLists = UnityEngine.Object.FindObjectsOfType<ActivePlayerList>();
			if (!(playerLists is null))
			{
				IEnumerator<ActivePlayerList> enumerator = playerLists.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						ActivePlayerList activePlayerList = enumerator.Current;
						if (activePlayerList != null)
						{
							activePlayerList.SetPlayerLimit(playerLimit, true);
						}
					}
				}
				finally
				{
					// The enumerator is passed to ResourceWorker in the finally block, even if
					// SetPlayerLimit throws.
					if (enumerator != null)
					{
						ResourceWorker.DisposeItem(enumerator);
					}
				}
			}
		}
		AwesomeMenuPlugin.LogMessage($"{StringResolver.BuildFirstKey13()}{playerLimit}{StringResolver.ResolvePrimary13()}");
	}

	public static bool ShouldUpdateActor(VailActor __instance)
	{
		// Returns IsActorAllowed's answer unchanged.
		return IsActorAllowed(__instance);
	}
}
