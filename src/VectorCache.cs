/*
 * Keeps two static position-keyed dictionaries and checks whether any stored fade-distance key
 * lies within a small box around a point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

[EditorBrowsable(EditorBrowsableState.Never)]
public partial class VectorCache
{
	public static Dictionary<Vector3, float> FadeDistanceByPosition = new Dictionary<Vector3, float>();

	public static Dictionary<Vector3, Tuple<float, float, float, float, float>> LampSettingsByPosition = new Dictionary<Vector3, Tuple<float, float, float, float, float>>();

	public static bool HasFadeDistanceNear(Vector3 position)
	{
		if (FadeDistanceByPosition.Count <= 0)
		{
			return false;
		}
		// Keys match within 0.01 per axis, exclusive at the edges, so a key exactly 0.01 away does
		// not count.
		float maxX = position.x + 0.01f;
		float minX = position.x - 0.01f;
		float maxY = position.y + 0.01f;
		float minY = position.y - 0.01f;
		float maxZ = position.z + 0.01f;
		float minZ = position.z - 0.01f;
		// Only FadeDistanceByPosition keys are searched; LampSettingsByPosition plays no part here.
		foreach (KeyValuePair<Vector3, float> current in FadeDistanceByPosition)
		{
			// Example: around (1,2,3), key (1.005,2,2.995) matches; (1.02,2,3) fails on x.
			if (current.Key.x < maxX && current.Key.x > minX && current.Key.y < maxY && current.Key.y > minY && current.Key.z < maxZ && current.Key.z > minZ)
			{
				return true;
			}
		}
		return false;
	}
}
