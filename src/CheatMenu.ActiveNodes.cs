/*
 * Copies the structure crafting system's active nodes from its Il2Cpp list into a managed List,
 * leaving out null entries.
 */
using System.Collections.Generic;
using Endnight.Types;
using Sons.Crafting.Structures;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private List<StructureCraftingNode> CollectActiveNodes()
    {
        StructureCraftingSystem craftingSystem = SingletonBehaviour<StructureCraftingSystem>._instance;
        Il2CppSystem.Collections.Generic.List<StructureCraftingNode> activeNodes = craftingSystem._activeStructureNodes;
        if (activeNodes == null)
        {
            return null;
        }

        // An empty list is treated like a missing one, so callers get null rather than an empty
        // list and must check for null.
        if (activeNodes.Count <= 0)
        {
            return null;
        }

        List<StructureCraftingNode> nodes = new List<StructureCraftingNode>();
        Il2CppSystem.Collections.Generic.List<StructureCraftingNode>.Enumerator enumerator = activeNodes.GetEnumerator();
        while (enumerator.MoveNext())
        {
            StructureCraftingNode current = enumerator.Current;
            // Null entries are skipped, so three active nodes with one null give a two-item
            // result.
            if (current != null)
            {
                nodes.Add(current);
            }
        }

        return nodes;
    }
}
