// Stand-in for the part of the Unity engine that runs the scripts: the scene's objects, the frame
// step (Awake, Start, Update, OnGUI, called by reflection as Unity does, since the scripts' methods
// are private) and scene loading by build index (UnityEngine.SceneManagement). The host (example/)
// registers what each build index holds and calls Frame once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects of the loaded scene, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>One frame: Awake then Start for each component not yet started, Update on each,
        /// OnGUI on each, then the pending scene load, if any.</summary>
        public static void Frame()
        {
            StartNew();
            foreach (var c in Components()) Call(c, "Update");
            GUI.BeginPass();
            foreach (var c in Components()) Call(c, "OnGUI");
            if (SceneManagement.SceneManager.pending is int index) Open(index);
        }

        /// <summary>Awake then Start for each component not yet started. As in Unity, this comes
        /// before the physics, so the host calls it before it delivers a contact.</summary>
        public static void StartNew()
        {
            var fresh = Components().Where(c => !started.Contains(c)).ToList();
            foreach (var c in fresh) Call(c, "Awake");
            foreach (var c in fresh)
            {
                started.Add(c);
                Call(c, "Start");
            }
        }

        /// <summary>Destroys the scene's objects, drops what it drew and builds the scene with that
        /// build index; a build index that nothing registered leaves the scene empty.</summary>
        public static void Open(int index)
        {
            SceneManagement.SceneManager.pending = null;
            SceneManagement.SceneManager.loaded = index;
            objects.Clear();
            started.Clear();
            GUI.drawn = new List<GUI.Drawn>();
            if (SceneManagement.SceneManager.builds.TryGetValue(index, out var build)) build();
        }

        static List<Component> Components() => objects.SelectMany(o => o.components).ToList();

        static void Call(Component c, string name)
        {
            if (!methods.TryGetValue((c.GetType(), name), out var m))
            {
                m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[(c.GetType(), name)] = m;
            }
            if (m != null) ((Action)m.CreateDelegate(typeof(Action), c))();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>What each build index holds, registered by the host.</summary>
        public static readonly Dictionary<int, Action> builds = new Dictionary<int, Action>();
        /// <summary>The build index of the scene loaded now.</summary>
        public static int loaded = -1;
        internal static int? pending;

        /// <summary>As in Unity, the scene is loaded at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
    }
}
