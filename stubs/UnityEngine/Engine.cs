// Stand-in for Unity's player loop and for the screen (not Unity itself): scene loading, Awake /
// Start / Update, coroutines, blank placeholders for inspector fields a scene file would fill,
// the settings, and the console host that reads typed lines and prints what changed on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30;
        /// <summary>Length of a placeholder array the scene builder did not size.</summary>
        public const int PlaceholderArrayLength = 160;

        public static readonly int Seed = int.Parse(Setting("GAME_SEED", "1"));
        public static bool Offline => Setting("GAME_OFFLINE", "0") != "0";
        public static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string sceneName, pendingScene;
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        private static readonly List<object> screen = new List<object>();
        private static readonly Dictionary<Object, string> shown = new Dictionary<Object, string>();
        private static readonly HashSet<string> reported = new HashSet<string>();
        /// <summary>Objects that cover the whole screen while shown: no touch gets past them.</summary>
        private static readonly List<GameObject> covers = new List<GameObject>();
        /// <summary>Every exception a script threw, in order, as Unity's console lists them.</summary>
        public static readonly List<string> errors = new List<string>();
        private static readonly StringBuilder printed = new StringBuilder();
        internal static bool building;
        private static long frame;

        public static void Register(string scene, Action builder) => builders[scene] = builder;

        public static void CoversScreen(GameObject cover) => covers.Add(cover);

        /// <summary>Destroys the current scene's objects and coroutines, builds the named scene,
        /// gives blank placeholders to unset inspector fields and wakes the active objects.</summary>
        public static void LoadScene(string name)
        {
            Render();
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            screen.Clear();
            shown.Clear();
            covers.Clear();
            pendingScene = null;
            sceneName = name;
            building = true;
            builders[name]();
            foreach (MonoBehaviour mb in behaviours.ToArray()) FillPlaceholders(mb);
            building = false;
            foreach (GameObject go in objects.ToArray())
                if (go.activeSelf) Wake(go);
            Print("scene " + name);
        }

        public static T Find<T>() where T : Component =>
            objects.SelectMany(o => o.components).OfType<T>().OrderBy(c => c.gameObject.activeSelf ? 0 : 1).FirstOrDefault();

        public static void Frame()
        {
            frame++;
            // Each Frame call moves Time.time on by exactly 1/30 s, unlike Unity, where Time.time
            // follows the real length of frames; so "wait 2" in Execute runs Math.Round(2 /
            // FrameTime) = 60 frames.
            Time.time = frame * FrameTime;
            Starts();
            foreach (MonoBehaviour mb in Running())
                if (mb.started) Message(mb, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (!co.owner.gameObject.activeSelf) { co.done = true; continue; }
                if (co.waitFor != null && !co.waitFor.done) continue;
                if (frame < co.notBefore || Time.time < co.resumeAt - 1e-4f) continue;
                co.waitFor = null;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
            if (pendingScene != null) LoadScene(pendingScene);
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        /// <summary>Start runs before a component's first Update and before the frame's input.</summary>
        private static void Starts()
        {
            List<MonoBehaviour> waiting;
            while ((waiting = Running().Where(mb => !mb.started).ToList()).Count > 0)
                foreach (MonoBehaviour mb in waiting)
                    if (!mb.started) { mb.started = true; Message(mb, "Start"); }
        }

        private static List<MonoBehaviour> Running() =>
            behaviours.Where(mb => mb.enabled && mb.awoken && mb.gameObject.activeSelf).ToList();

        internal static void Wake(GameObject go)
        {
            if (building || !objects.Contains(go)) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
        }

        private static void Message(MonoBehaviour mb, string name)
        {
            MethodInfo method = null;
            for (Type t = mb.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method == null) return;
            try
            {
                // Here any message method that returns an IEnumerator is started as a coroutine,
                // Awake and Update included; Unity does this only for Start and rejects Awake or
                // Update written as coroutines.
                if (method.Invoke(mb, null) is IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Report(mb.GetType().Name + "." + name, e.InnerException); }
        }

        internal static void Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(co.owner.GetType().Name + " coroutine", e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                if (top.Current is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.notBefore = frame + 1;
                co.resumeAt = top.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
                co.waitFor = top.Current as Coroutine;
                return;
            }
            co.done = true;
        }

        /// <summary>An exception in a script is logged and the loop goes on, as in Unity.</summary>
        private static void Report(string where, Exception e)
        {
            string error = "exception in " + where + ": " + e.GetType().Name + ": " + e.Message + e.StackTrace?.Split('\n').FirstOrDefault();
            errors.Add(error);
            if (reported.Add(where + e.Message)) Console.Error.WriteLine(error);
        }

        private static readonly Type[] engineTypes =
        {
            typeof(GameObject), typeof(Image), typeof(Text), typeof(Button), typeof(Animator), typeof(AudioSource),
            typeof(Sprite), typeof(AudioClip), typeof(RuntimeAnimatorController), typeof(ScrollRect)
        };

        /// <summary>
        /// Unset public fields of the listed engine types get blank objects named "Type.field"
        /// here, so scripts never meet null for them, unlike Unity, where an unassigned inspector
        /// reference compares equal to null. An unset array of those types gets
        /// PlaceholderArrayLength (160) entries here, where Unity gives an empty array.
        /// </summary>
        private static void FillPlaceholders(MonoBehaviour mb)
        {
            foreach (FieldInfo field in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.IsDefined(typeof(HideInInspector))) continue;
                string name = mb.GetType().Name + "." + field.Name;
                if (engineTypes.Contains(field.FieldType))
                {
                    if (field.GetValue(mb) == null) field.SetValue(mb, Placeholder(field.FieldType, name, mb.gameObject));
                }
                else if (field.FieldType.IsArray && engineTypes.Contains(field.FieldType.GetElementType()))
                {
                    Array array = (Array)field.GetValue(mb) ?? Array.CreateInstance(field.FieldType.GetElementType(), PlaceholderArrayLength);
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) == null) array.SetValue(Placeholder(field.FieldType.GetElementType(), name + "[" + i + "]", mb.gameObject), i);
                    field.SetValue(mb, array);
                }
            }
        }

        private static object Placeholder(Type type, string name, GameObject parent)
        {
            if (type == typeof(GameObject)) return new GameObject(name, false) { parent = parent };
            if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name) { parent = parent }.AddComponent(type);
            Object blank = (Object)Activator.CreateInstance(type);
            blank.name = name;
            return blank;
        }

        // ---- the screen: what changed since the last print ----

        internal static void Changed(Object thing)
        {
            if (!building) screen.Add(thing);
        }

        public static void Print(string line) => screen.Add(line);

        private static string State(Object thing) => thing switch
        {
            GameObject go => go.activeSelf ? "shown" : "hidden",
            Text text => "\"" + text.text?.Replace("\n", "\\n") + "\"",
            Image image => "sprite " + image.sprite?.name,
            Transform t => "at (" + Number(t.position.x) + ", " + Number(t.position.y) + ")",
            _ => null
        };

        private static string Initial(Object thing) => thing switch
        {
            GameObject go => go.initiallyActive ? "shown" : "hidden",
            Text => "\"\"",
            Image => "sprite ",
            _ => null
        };

        private static string Number(float value) => Math.Round(value, 2).ToString(CultureInfo.InvariantCulture);

        /// <summary>What changed on screen since the last call, a line each.</summary>
        public static string Flush()
        {
            Render();
            string output = printed.ToString();
            printed.Clear();
            return output;
        }

        private static void Render()
        {
            StringBuilder output = printed;
            foreach (object entry in screen)
            {
                if (entry is string line) { output.AppendLine(line); continue; }
                Object thing = (Object)entry;
                string state = State(thing);
                if (!shown.TryGetValue(thing, out string before)) before = Initial(thing);
                if (state == before) continue;
                shown[thing] = state;
                output.AppendLine(thing.name + ": " + state);
            }
            screen.Clear();
        }

        // ---- the console host: the touch screen's stand-in ----

        public static void Run(string firstScene)
        {
            LoadScene(firstScene);
            Frame();
            Console.Write(Flush());
            string line;
            while ((line = Console.ReadLine()) != null) Console.Write(Execute(line));
        }

        /// <summary>Runs one typed line: "Component.Method args", "click name" or "wait seconds";
        /// returns what changed on screen.</summary>
        public static string Execute(string line)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) return "";
            try
            {
                if (words[0] == "wait" && words.Length == 2) Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                else if (covers.FirstOrDefault(c => c.activeInHierarchy) is GameObject cover) throw new ArgumentException("the screen is blocked: " + cover.name + " is shown");
                else if (words[0] == "click" && words.Length == 2) { Starts(); Click(words[1]); Frame(); }
                else { Starts(); Call(words); Frame(); }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
            {
                return "error: " + e.Message + Environment.NewLine + Flush();
            }
            return Flush();
        }

        private static void Click(string name)
        {
            Button button = objects.SelectMany(o => o.components).OfType<Button>().Where(b => b.name == name).OrderBy(b => b.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault()
                ?? throw new ArgumentException("no button " + name);
            if (button.gameObject.activeInHierarchy && button.interactable) button.onClick.Invoke();
        }

        private static void Call(string[] words)
        {
            int dot = words[0].LastIndexOf('.');
            if (dot < 0) throw new ArgumentException("type Component.Method args, click <name> or wait <seconds>");
            string type = words[0].Substring(0, dot), name = words[0].Substring(dot + 1);
            MonoBehaviour target = behaviours.Where(b => b.GetType().Name == type).OrderBy(b => b.gameObject.activeSelf ? 0 : 1).FirstOrDefault()
                ?? throw new ArgumentException("no " + type + " in scene " + sceneName);
            MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == words.Length - 1)
                ?? throw new ArgumentException("no " + type + "." + name + " taking " + (words.Length - 1) + " arguments");
            object[] args = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            try { method.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(words[0], e.InnerException); }
        }
    }
}
