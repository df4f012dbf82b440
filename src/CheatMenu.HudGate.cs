using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    /// <summary>
    /// Fails only with coordinates on, NPC ESP off, and item list or free camera on.
    /// </summary>
    public static bool ShouldUpdateHud()
    {
        if (!ShowCoordinates)
            return true;

        if (EnableNpcEsp)
            return true;

        if (ShowItemList)
            return false;

        return !EnableFreeCamera;
    }
}
