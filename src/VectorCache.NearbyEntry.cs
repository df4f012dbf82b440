/*
 * Reads and overwrites lamp samples in LampSettingsByPosition by nearness rather than by exact
 * key.
 */
using System;
using UnityEngine;

public partial class VectorCache
{
    /// <summary>
    /// Gives the first LampSettingsByPosition key inside the same box as HasLampSettingsNear.
    /// </summary>
    private static bool FindNearbyKey(Vector3 point, out Vector3 key)
    {
        foreach (Vector3 candidate in LampSettingsByPosition.Keys)
        {
            // Bounds are strict on each axis: a key at x 1.005 matches a point at x 1, one at 1.01
            // does not; the first match in dictionary order wins.
            if (candidate.x < point.x + 0.01f && candidate.x > point.x - 0.01f && candidate.y < point.y + 0.01f && candidate.y > point.y - 0.01f && candidate.z < point.z + 0.01f && candidate.z > point.z - 0.01f)
            {
                key = candidate;
                return true;
            }
        }
        key = point;
        return false;
    }

    public static void UpdateNearbyEntry(Vector3 position, Tuple<float, float, float, float, float> values)
    {
        // Only an existing nearby entry is overwritten; a point with no such key adds nothing.
        if (FindNearbyKey(position, out Vector3 key))
        {
            LampSettingsByPosition[key] = values;
        }
    }

    public static Tuple<float, float, float, float, float> FindSample(Vector3 position)
    {
        return FindNearbyKey(position, out Vector3 key) ? LampSettingsByPosition[key] : null;
    }
}
