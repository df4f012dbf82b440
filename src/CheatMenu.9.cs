using System.Collections.Generic;
using Endnight.Types;
using Sons.Crafting.Structures;
using UnityEngine;

public partial class CheatMenu : MonoBehaviour
{
    private List<StructureCraftingNode> CollectActiveNodes()
    {
        StructureCraftingSystem instance = SingletonBehaviour<StructureCraftingSystem>._instance;
        Il2CppSystem.Collections.Generic.List<StructureCraftingNode> list1 = instance._activeStructureNodes;
        if ((object)list1 == null)
        {
            return null;
        }

        // An empty list also returns null rather than an empty result, so callers need only one
        // null check.
        if (list1.Count <= 0)
        {
            return null;
        }

        List<StructureCraftingNode> list2 = new List<StructureCraftingNode>();
        Il2CppSystem.Collections.Generic.List<StructureCraftingNode>.Enumerator enumerator = list1.GetEnumerator();
        while (enumerator.MoveNext())
        {
            StructureCraftingNode current = enumerator.Current;
            // Null entries are dropped, so the result can be shorter than the active list.
            if (current != null)
            {
                list2.Add(current);
            }
        }

        return list2;
    }
}
