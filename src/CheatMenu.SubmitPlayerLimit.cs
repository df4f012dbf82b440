/*
 * Checks the typed player limit against -2 to 36, logs and stops on bad input, stores the accepted
 * text and value, then applies it only when it differs from the current limit.
 */
using System.Globalization;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private void SubmitPlayerLimit()
    {
        // Spaces around the digits are accepted, so " 12 " gives 12.
        if (!int.TryParse(playerLimitText, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out int result)
            || result < -2
            || result > 36)
        {
            AwesomeMenuPlugin.LogMessage(StringResolver.ResolveFirst18());
            return;
        }

        takenPlayerLimitText = playerLimitText;
        requestedPlayerLimit = result;
        // The limit is reapplied only when it differs from playerLimit.
        if (playerLimit == requestedPlayerLimit)
        {
            return;
        }

        ApplyPlayerLimit();
    }
}
