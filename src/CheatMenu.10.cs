using System.Globalization;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private void RunSyncLoop()
    {
        if (pickupName != profileName)
        {
            pickupName = profileName;
            // Invalid or out-of-range text leaves the radius and the typed text as they are.
            if (float.TryParse(pickupName, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) && result >= 1f && result <= 40f)
            {
                pickupRadius = result;
            }
            else
            {
                AwesomeMenuPlugin.LogMessage(StringResolver.GetSecondaryText2());
            }
        }

        if (markerTitleScale == pickupRadius)
        {
            return;
        }

        markerTitleScale = pickupRadius;
        pickupName = markerTitleScale.ToString(StringResolver.LookupSecondary5(), CultureInfo.InvariantCulture);
        // Both fields hold the same text, so the next run won't take the reformatted value as a
        // new edit.
        profileName = pickupName;
        UpdateCaveLights();
    }
}
