/*
 * Recolours the lights and tints the meshes of an electric device switch using the lamp colour,
 * range and intensity set in CheatMenu, and records those settings by device position. A switch is
 * handled only when its full path and its grandparent's name contain resolved strings. The
 * grandparent's children are then scanned. Light children get colour, range, fade distance and
 * intensity, and children whose names start with a resolved prefix get their materials tinted.
 * Settings and first-seen fade distances are kept in position-keyed stores that the nearby-lookup
 * helpers read.
 */
using System;
using Construction;
using Endnight.Extensions;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public partial class VectorCache
{
    /// <summary>
    /// Each failed check returns before anything is changed, so lights are touched only when
    /// recolouring is on and the hierarchy matches.
    /// </summary>
    public static void ApplySwitchVisuals(ElectricDeviceSwitch deviceSwitch)
    {
        if (!CheatMenu.RecolourLamps)
        {
            return;
        }
        if (deviceSwitch == null)
        {
            return;
        }

        GameObject switchObject = deviceSwitch.gameObject;
        if (switchObject == null)
        {
            return;
        }

        string fullPath = GameObjectExtensions.GetFullPath(switchObject);
        if (fullPath == null)
        {
            return;
        }
        if (!fullPath.Contains(StringResolver.ComposeFirstKey()))
        {
            return;
        }

        // The switch's grandparent acts as the container of lamp parts, and that container's own
        // parent is used below as the device object.
        Transform switchTransform = switchObject.transform;
        Transform switchParent = switchTransform?.parent;
        Transform switchGrandParent = switchParent?.parent;
        GameObject root = switchGrandParent?.gameObject;
        if (root == null)
        {
            return;
        }
        if (root.transform == null)
        {
            return;
        }
        if (root.name == null)
        {
            return;
        }
        if (!root.name.Contains(StringResolver.ResolveFirstEntry16()))
        {
            return;
        }

        Transform container = root.transform;
        int childCount = container.childCount;

        for (int index = 0; index < childCount; index++)
        {
            Transform child = container.GetChild(index);
            if (child == null)
            {
                continue;
            }
            if (child.name == null)
            {
                continue;
            }

            // Either of two resolved names, compared exactly under the invariant culture, marks a
            // child as a light.
            bool isLight = string.Compare(child.name, StringResolver.ResolveSecondaryLabel(), StringComparison.InvariantCulture) == 0
                || string.Compare(child.name, StringResolver.ResolvePrimary8(), StringComparison.InvariantCulture) == 0;

            if (isLight)
            {
                Light light = child.GetComponent<Light>();
                HDAdditionalLightData lightData = child.GetComponent<HDAdditionalLightData>();
                // Both components are required because colour and range are written to the Unity
                // light and to its HDRP data.
                if (light == null)
                {
                    continue;
                }
                if (lightData == null)
                {
                    continue;
                }

                Transform containerParent = container.parent;
                GameObject deviceObject = containerParent?.gameObject;
                if (deviceObject == null)
                {
                    continue;
                }

                Vector3 position = deviceObject.transform.position;
                // The position is read before this check but is used only once the device carries
                // an ElectricDeviceStructure.
                if (deviceObject.GetComponent<ElectricDeviceStructure>() == null)
                {
                    continue;
                }

                Tuple<float, float, float, float, float> settings = new Tuple<float, float, float, float, float>(
                    CheatMenu.lampRed,
                    CheatMenu.lampGreen,
                    CheatMenu.lampBlue,
                    CheatMenu.lampRange,
                    CheatMenu.lampIntensity);

                // A stored entry found near this position is updated; otherwise a new entry is
                // added under this exact position.
                if (HasLampSettingsNear(position))
                {
                    UpdateNearbyEntry(position, settings);
                }
                else
                {
                    LampSettingsByPosition.TryAdd(position, settings);
                }

                light.color = new Color(settings.Item1, settings.Item2, settings.Item3, 1f);
                // The HDRP data gets alpha 0.7, while the Light keeps alpha 1.
                lightData.color = new Color(settings.Item1, settings.Item2, settings.Item3, 0.7f);
                light.range = settings.Item4;
                lightData.range = settings.Item4;

                // A range of 6 pins the fade distance at 40. Any other range scales the recorded
                // fade distance linearly: range 12 with a recorded 40 gives 40 * (12 / 6) = 80.
                if (settings.Item4 == 6f)
                {
                    lightData.fadeDistance = 40f;
                }
                else
                {
                    // Only the first fade distance seen near a position is recorded, so later
                    // calls scale from that value instead of compounding.
                    if (!HasFadeDistanceNear(position))
                    {
                        FadeDistanceByPosition.TryAdd(position, lightData.fadeDistance);
                    }
                    lightData.fadeDistance = FindFadeDistanceNear(position) * (settings.Item4 / 6f);
                }

                // A menu intensity of 1 yields 273.06668, and the value grows linearly from there.
                light.intensity = settings.Item5 * 273.06668f;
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

                // Every non-null material gets the menu colour with alpha 0.7, and null entries
                // are skipped.
                foreach (Material material in materials)
                {
                    if (material != null)
                    {
                        material.color = new Color(CheatMenu.lampRed, CheatMenu.lampGreen, CheatMenu.lampBlue, 0.7f);
                    }
                }
            }
        }
    }
}
