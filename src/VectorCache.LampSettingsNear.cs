/*
 * Reports whether any key in the shared LampSettingsByPosition map lies within 0.01 of the given
 * point on every axis, using a linear scan.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class VectorCache
{
	public static bool HasLampSettingsNear(Vector3 point)
	{
		if (LampSettingsByPosition.Count <= 0)
		{
			return false;
		}

		// The box is open, because the comparisons below are strict: a key sitting exactly on a
		// bound does not count as near.
		float maxX = point.x + 0.01f;
		float minX = point.x - 0.01f;
		float maxY = point.y + 0.01f;
		float minY = point.y - 0.01f;
		float maxZ = point.z + 0.01f;
		float minZ = point.z - 0.01f;

		foreach (KeyValuePair<Vector3, Tuple<float, float, float, float, float>> keyValuePair in LampSettingsByPosition)
		{
			if (keyValuePair.Key.x < maxX && keyValuePair.Key.x > minX && keyValuePair.Key.y < maxY && keyValuePair.Key.y > minY && keyValuePair.Key.z < maxZ && keyValuePair.Key.z > minZ)
			{
				// Returns on the first match, so duplicates nearby don't matter.
				return true;
			}
		}

		return false;
	}
}
