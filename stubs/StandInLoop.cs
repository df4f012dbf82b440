// Stand-in for Unity's player loop, which these machines lack: one call is one frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class StandInLoop
    {
        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>
        /// Runs one frame with this input: Start once, then Update, then OnGUI on every live
        /// MonoBehaviour, as Unity sends its messages; the input is cleared after the frame.
        /// </summary>
        public static void Frame(KeyCode key = KeyCode.None, Vector2? click = null, string typed = null)
        {
            Input.Pressed = key;
            GUI.Click = click;
            GUI.Typed = typed;
            GUI.Drawn.Clear();
            MonoBehaviour[] behaviours = Object.Live.OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (started.Add(behaviour))
                    Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
                Send(behaviour, "Update");
            foreach (MonoBehaviour behaviour in behaviours)
                Send(behaviour, "OnGUI");
            Input.Pressed = KeyCode.None;
            GUI.Click = null;
            GUI.Typed = null;
        }

        /// <summary>Destroys every object, so the next scene starts empty.</summary>
        public static void Reset()
        {
            Object.Live.Clear();
            started.Clear();
            GUI.Drawn.Clear();
        }

        private static void Send(MonoBehaviour behaviour, string message)
            => behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(behaviour, null);
    }
}
