// Stand-in for BepInEx, the loader that hosts the plug-in in the game, which these machines lack.
using System;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogMessage(object data) => Console.WriteLine(data);
    }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin
    {
        public BepInEx.Logging.ManualLogSource Log { get; } = new BepInEx.Logging.ManualLogSource();

        public abstract void Load();

        /// <summary>Adds the component to a new GameObject of its own.</summary>
        public T AddComponent<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();
    }
}
