// Stand-in for the game's own types that the plug-in calls, which these machines lack: each keeps
// the least state that shows what was done to it. Methods that Harmony patches are not inlined.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Sons.Multiplayer
{
    public class CoopLobby
    {
        public readonly Dictionary<ulong, string> Members = new Dictionary<ulong, string>();
        public readonly HashSet<ulong> Whitelist = new HashSet<ulong>();
        public int MemberLimit;

        public void SetMemberLimit(int limit) => MemberLimit = limit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMember(ulong steamId, string name) => Members[steamId] = name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsWhitelisted(ulong steamId) => Whitelist.Contains(steamId);
    }

    public static class CoopLobbyManager
    {
        public static CoopLobby Active;
        public static CoopLobby GetActiveInstance() => Active;
    }

    public static class CoopKick
    {
        public static readonly List<ulong> Kicked = new List<ulong>();
        public static void KickPlayer(ulong steamId, int reason, string message) => Kicked.Add(steamId);
    }

    public class MultiplayerPlayerRoles : Endnight.Types.SingletonBehaviour<MultiplayerPlayerRoles>
    {
        public readonly List<ulong> Kicked = new List<ulong>();
        public void KickPlayer(ulong steamId, int reason, string message) => Kicked.Add(steamId);
    }
}

namespace Sons.Multiplayer.Gui
{
    public class ActivePlayerList : MonoBehaviour
    {
        public int PlayerLimit;
        public void SetPlayerLimit(int limit, bool refresh) => PlayerLimit = limit;
    }
}

namespace Sons.Gui
{
    public class PauseMenu : MonoBehaviour
    {
        public static bool IsActive;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open() => IsActive = true;
    }

    public class HudGui : MonoBehaviour
    {
        public int Updates;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update() => Updates++;
    }
}

namespace Sons.Ai.Vail
{
    public class VailActor : MonoBehaviour
    {
        public int Updates;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update() => Updates++;
    }
}

namespace Sons.Weapon
{
    public class ChainsawWeaponController : MonoBehaviour
    {
        public float Fuel = 100f;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrainFuel() => Fuel -= 1f;
    }
}

namespace Sons.Environment
{
    public static class TimeOfDayHolder
    {
        public static float BaseSpeedMultiplier = 1f;
        public static float GetBaseSpeedMultiplier() => BaseSpeedMultiplier;
    }
}

namespace Sons.Item
{
    public class PlasmaLighterController : MonoBehaviour
    {
        public Light _light;
    }
}

namespace TheForest.World
{
    public enum CloudState { Clear, Cloudy, Overcast, Storm }
}

namespace Sons.Atmosphere
{
    public class WeatherSystem : MonoBehaviour
    {
        public enum RainType { None, Light, Medium, Heavy }

        public TheForest.World.CloudState CloudStateValue;
        public float TargetStormFactor;
        public float _lightRainCloudStormFactor = 0.3f;
        public float _mediumRainCloudStormFactor = 0.6f;
        public float _heavyRainCloudStormFactor = 1f;

        public void SetTargetStormFactor(float factor) => TargetStormFactor = factor;
    }
}

namespace Sons.Input
{
    public enum InputState { None, Menu }

    public static class InputSystem
    {
        public static readonly Dictionary<InputState, bool> States = new Dictionary<InputState, bool>();
        public static void SetState(InputState state, bool on) => States[state] = on;
    }
}

namespace TheForest.Utils
{
    public class DamageController
    {
        public float _blockDamageMultiplier;
    }

    public class PlayerStats
    {
        public DamageController _damageController;
    }

    public static class LocalPlayer
    {
        public static PlayerStats Stats;
    }
}

namespace TheForest
{
    public class DebugConsole : MonoBehaviour
    {
        public readonly List<string> Commands = new List<string>();
        public void _freecamera(string onOff) => Commands.Add(onOff);
    }
}

namespace Endnight.Types
{
    public class SingletonBehaviour<T> : MonoBehaviour where T : SingletonBehaviour<T>
    {
        public static T _instance;
        public static T GetInstance() => _instance;
    }
}

namespace Endnight.Extensions
{
    public static class GameObjectExtensions
    {
        /// <summary>The names from the root down to this object, joined by slashes.</summary>
        public static string GetFullPath(this GameObject gameObject)
        {
            Transform parent = gameObject.transform.parent;
            return parent == null ? gameObject.name : GetFullPath(parent.gameObject) + "/" + gameObject.name;
        }
    }
}

namespace Sons.Crafting.Structures
{
    public class StructureCraftingNode : MonoBehaviour { }

    public class StructureCraftingSystem : Endnight.Types.SingletonBehaviour<StructureCraftingSystem>
    {
        public Il2CppSystem.Collections.Generic.List<StructureCraftingNode> _activeStructureNodes;
    }
}

namespace Construction
{
    public class ElectricDeviceStructure : MonoBehaviour { }

    public class ElectricDeviceSwitch : MonoBehaviour
    {
        public bool IsOn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Toggle() => IsOn = !IsOn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start() { }
    }
}

namespace Sons.Save
{
    public enum SaveGameType { SinglePlayer, Multiplayer }

    public static class SaveGameManager
    {
        public static string LastSaved;
        public static string LastLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveGame(string source, string context, string label, bool enabled) => LastSaved = source;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadSave(string path, string ltype, SaveGameType saveGameType) => LastLoaded = path;
    }
}

namespace Sons.StatSystem
{
    public class Stat { }
}
