// Stand-in for Il2CppInterop's arrays and the Il2CppSystem types that the plug-in calls, which
// these machines lack: plain .NET collections and paths underneath.
using System.Collections;
using System.Collections.Generic;

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppArrayBase<T> : IEnumerable<T>
    {
        private readonly T[] items;
        public Il2CppArrayBase(T[] items) { this.items = items; }
        public int Length => items.Length;
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Il2CppReferenceArray<T> : Il2CppArrayBase<T>
    {
        public Il2CppReferenceArray(T[] items) : base(items) { }
    }
}

namespace Il2CppSystem.IO
{
    public static class Path
    {
        public static string GetDirectoryName(string path) => System.IO.Path.GetDirectoryName(path);
    }
}

namespace Il2CppSystem.Reflection
{
    /// <summary>
    /// GetExecutingAssembly here gives the program's entry assembly, or this stub's own when there
    /// is none, whereas .NET gives the assembly whose code makes the call.
    /// </summary>
    public class Assembly
    {
        public string Location { get; private set; }

        /// <summary>The running program's file, so that the plug-in's files go beside it.</summary>
        public static Assembly GetExecutingAssembly()
            => new Assembly { Location = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Assembly).Assembly).Location };
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class List<T>
    {
        private readonly System.Collections.Generic.List<T> items = new System.Collections.Generic.List<T>();
        public int Count => items.Count;
        public void Add(T item) => items.Add(item);
        public Enumerator GetEnumerator() => new Enumerator(items);

        public class Enumerator
        {
            private readonly System.Collections.Generic.List<T> items;
            private int index = -1;
            public Enumerator(System.Collections.Generic.List<T> items) { this.items = items; }
            public T Current => items[index];
            public bool MoveNext() => ++index < items.Count;
        }
    }
}
