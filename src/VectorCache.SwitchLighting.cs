/*
 * Recolors the lights of a fixture when its switch is used. ApplySwitchLighting accepts only a
 * switch whose scene path contains a resolved key and whose grandparent's name contains another.
 * It uses the position of that grandparent's parent to fetch a stored color, range and intensity
 * sample. It then writes that sample to matching light children and tints the materials of
 * matching mesh children. Fade distances are kept per position in the shared
 * FadeDistanceByPosition store.
 */
using System;
using System.Collections.Generic;
using Endnight.Extensions;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public partial class VectorCache
{
	public static void ApplySwitchLighting(Construction.ElectricDeviceSwitch switchDevice)
	{
		if (switchDevice == null)
		{
			return;
		}
		GameObject switchObject = switchDevice.gameObject;
		if (switchObject == null)
		{
			return;
		}
		string fullPath = switchObject.GetFullPath();
		if (fullPath == null)
		{
			return;
		}
		// Any null value or failed match returns early and changes nothing.
		if (!fullPath.Contains(StringResolver.ComposeFirstKey()))
		{
			return;
		}
		GameObject fixtureObject = switchObject.transform?.parent?.parent?.gameObject;
		if (fixtureObject == null)
		{
			return;
		}
		if (fixtureObject.transform == null)
		{
			return;
		}
		if (fixtureObject.name == null)
		{
			return;
		}
		if (!fixtureObject.name.Contains(StringResolver.ResolveFirstEntry16()))
		{
			return;
		}
		Transform fixture = fixtureObject.transform;
		bool found = false;
		Vector3 position = Vector3.zero;
		// Every lookup below is keyed by the position of the fixture's parent, so a fixture
		// without a parent is left unchanged.
		GameObject parentObject = fixture.parent?.gameObject;
		if (parentObject != null)
		{
			found = true;
			position = parentObject.transform.position;
		}
		if (!found)
		{
			return;
		}
		if (!HasLampSettingsNear(position))
		{
			return;
		}
		// The sample's first three values are used as red, green and blue, the fourth as range and
		// the fifth as an intensity factor.
		Tuple<float, float, float, float, float> sample = FindSample(position);
		if (sample == null)
		{
			return;
		}
		int childCount = fixture.childCount;
		for (int index = 0; index < childCount; index++)
		{
			Transform child = fixture.GetChild(index);
			if (child == null)
			{
				continue;
			}
			if (child.name == null)
			{
				continue;
			}
			if (string.Compare(child.name, StringResolver.ResolveSecondaryLabel(), StringComparison.InvariantCulture) == 0 || string.Compare(child.name, StringResolver.ResolvePrimary8(), StringComparison.InvariantCulture) == 0)
			{
				Light light = child.GetComponent<Light>();
				HDAdditionalLightData lightData = child.GetComponent<HDAdditionalLightData>();
				if (light == null)
				{
					continue;
				}
				if (lightData == null)
				{
					continue;
				}
				light.color = new Color(sample.Item1, sample.Item2, sample.Item3, 1f);
				lightData.color = new Color(sample.Item1, sample.Item2, sample.Item3, 0.7f);
				light.range = sample.Item4;
				lightData.range = sample.Item4;
				// A range of 6 gets a fixed fade of 40. Any other range scales the fade found for
				// this position, so a range of 12 doubles it.
				if (sample.Item4 == 6f)
				{
					lightData.fadeDistance = 40f;
				}
				else
				{
					if (!HasFadeDistanceNear(position))
					{
						// The light's current fade distance is stored for this position before it
						// is overwritten, unless one is already stored near it.
						FadeDistanceByPosition.TryAdd(position, lightData.fadeDistance);
					}
					lightData.fadeDistance = FindFadeDistanceNear(position) * (sample.Item4 / 6f);
				}
				light.intensity = sample.Item5 * 273.06668f;
			}
			else if (child.name.StartsWith(StringResolver.GetPrimaryString5()))
			{
				MeshRenderer renderer = child.GetComponent<MeshRenderer>();
				if (renderer == null)
				{
					continue;
				}
				Il2CppReferenceArray<Material> materials = renderer.materials;
				if (materials == null)
				{
					continue;
				}
				if (materials.Length <= 0)
				{
					continue;
				}
				IEnumerator<Material> enumerator = materials.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Material material = enumerator.Current;
						if (material != null)
						{
							material.color = new Color(sample.Item1, sample.Item2, sample.Item3, 0.7f);
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						// The enumerator is released even if setting a color throws.
						ResourceWorker.DisposeItem(enumerator);
					}
				}
			}
		}
	}
}
