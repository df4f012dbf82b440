/*
 * Keeps the lighter radius in step with the menu's text field, accepting only invariant-culture
 * numbers from 1 to 40, and refreshes the lighters when the value changes.
 */
using System.Globalization;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private void SyncLighterRadius()
    {
        if (takenRadiusText != radiusText)
        {
            // Storing the text first means a rejected entry is logged once, not on every call.
            takenRadiusText = radiusText;
            // For example, "12.5" sets 12.5, while "0.5", "41" or "abc" keep the old radius.
            if (float.TryParse(takenRadiusText, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) && result >= 1f && result <= 40f)
            {
                lighterRadius = result;
            }
            else
            {
                AwesomeMenuPlugin.LogMessage(StringResolver.GetSecondaryText2());
            }
        }

        if (appliedLighterRadius == lighterRadius)
        {
            return;
        }

        appliedLighterRadius = lighterRadius;
        // Rewriting both text fields in a fixed format keeps them matching the applied value, so
        // the next call sees no text change.
        takenRadiusText = appliedLighterRadius.ToString(StringResolver.LookupSecondary5(), CultureInfo.InvariantCulture);
        radiusText = takenRadiusText;
        UpdatePlasmaLighters();
    }
}
