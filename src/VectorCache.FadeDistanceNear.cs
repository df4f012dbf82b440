/*
 * Looks up a cached fade distance by scanning stored positions for one within 0.01 on every axis,
 * returning -1 when nothing matches.
 */
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

public partial class VectorCache
{
    public static float FindFadeDistanceNear(Vector3 position)
    {
        if (FadeDistanceByPosition.Count <= 0)
            return -1.0f;

        // The box is open, so a key exactly 0.01 away fails: position.x 1.0 matches only x in
        // (0.99, 1.01).
        float maxX = position.x + .01f;
        float minX = position.x - .01f;
        float maxY = position.y + .01f;
        float minY = position.y - .01f;
        float maxZ = position.z + .01f;
        float minZ = position.z - .01f;

        foreach (KeyValuePair<Vector3, float> entry in FadeDistanceByPosition)
        {
            if (entry.Key.x < maxX && entry.Key.x > minX
                && entry.Key.y < maxY && entry.Key.y > minY
                && entry.Key.z < maxZ && entry.Key.z > minZ)
            {
                // If several keys fall inside the box, the first one enumerated wins.
                return entry.Value;
            }
        }
        return -1.0f;
    }
}
