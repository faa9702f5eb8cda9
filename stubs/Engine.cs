// Stand-in for the Unity engine, a host that these machines lack; it is not the engine. It holds
// only the members that the game's scripts call, plus what the host program (Host.cs) and the
// tests need to drive them: scenes built by registered builders, the frame loop, coroutines,
// PlayerPrefs kept in a file, keys and plain state for sound and the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        /// <summary>Finds inactive objects too, so a hidden object still gets its text.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.fresh.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;

        internal bool Ready() => routine.Current switch
        {
            WaitForSeconds wait => Time.time >= wait.until,
            Coroutine other => other.done,
            _ => true,
        };
    }

    public class WaitForSeconds
    {
        internal readonly float until;

        public WaitForSeconds(float seconds) => until = Time.time + seconds;
    }

    /// <summary>The scene loader and the frame loop that the engine runs.</summary>
    public static class Engine
    {
        public const float FrameStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> fresh = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string pending;
        static long frame;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>As the engine does, a requested scene loads at the end of the current frame.</summary>
        internal static void Request(string name) => pending = name;

        /// <summary>Loads a scene now: the old scene's objects and coroutines go, kept objects stay.</summary>
        public static void Load(string name)
        {
            Action build = scenes[name];
            pending = null;
            InputField.selected = null;
            objects.RemoveAll(o => !o.kept);
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
            Application.loadedLevelName = name;
            build();
            List<Component> added = new List<Component>(fresh);
            fresh.Clear();
            // Awake and Start go to every component the builder added, including those on objects
            // it set inactive. Unity calls neither on an inactive object until it is activated.
            Send(added, "Awake");
            Send(added, "Start");
        }

        public static void Frame()
        {
            frame++;
            // Time advances a fixed 0.02 seconds per frame whatever the wall clock does. In Unity,
            // Time.time follows the real elapsed time.
            Time.time = (float)(frame * (double)FrameStep);
            Input.BeginFrame();
            Send("Update");
            // A coroutine on an inactive object is only paused here and resumes when the object is
            // reactivated. Unity stops such coroutines for good when the object is deactivated.
            foreach (Coroutine c in coroutines.ToList())
                if (!c.done && c.owner.gameObject.activeSelf && c.Ready()) Step(c);
            Send("OnGUI");
            if (pending != null) Load(pending);
        }

        /// <summary>Calls the named message, private ones too, on the active objects' enabled components.</summary>
        public static void Send(string message) =>
            Send(objects.Where(o => o.activeSelf).SelectMany(o => o.components)
                .Where(c => (c as Behaviour)?.enabled != false).ToList(), message);

        static void Send(List<Component> components, string message)
        {
            foreach (Component c in components)
                c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, Type.EmptyTypes, null)?.Invoke(c, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.routine.MoveNext()) return;
            c.done = true;
            coroutines.Remove(c);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public enum KeyCode { Return, Escape, KeypadEnter }

    public static class Input
    {
        static readonly List<KeyCode> queued = new List<KeyCode>();
        static readonly List<KeyCode> down = new List<KeyCode>();
        static readonly List<char> typed = new List<char>();

        /// <summary>The key comes in the next frame; Return also ends the selected field's edit.</summary>
        public static void Press(KeyCode key) => queued.Add(key);

        /// <summary>The character, or '\b' for Backspace, goes to the selected field in the next frame.</summary>
        public static void Type(char character) => typed.Add(character);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void BeginFrame()
        {
            down.Clear();
            down.AddRange(queued);
            queued.Clear();
            InputField.selected?.Receive(typed, down.Contains(KeyCode.Return) || down.Contains(KeyCode.KeypadEnter));
            typed.Clear();
        }
    }

    public enum SystemLanguage { English, Polish }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// Any UI culture other than Polish gives English here. Unity's SystemLanguage reports many
        /// more languages from the device.
        /// </summary>
        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pl" ? SystemLanguage.Polish : SystemLanguage.English;

        public static void LoadLevel(string name) => Engine.Request(name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);

        public static void LogError(object message) => Console.Error.WriteLine("ERROR: " + message);
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>From min up to max, max excluded; min when max is not above it.</summary>
        public static int Range(int min, int max) => generator.Next(min, Math.Max(min, max));

        public static int RandomRange(int min, int max) => Range(min, max);
    }

    /// <summary>Kept in a file in the working directory and written on each change, as on a device.</summary>
    public static class PlayerPrefs
    {
        record Store(Dictionary<string, int> Ints, Dictionary<string, string> Strings);

        const string FileName = "PlayerPrefs.json";
        static Store store = File.Exists(FileName)
            ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FileName))
            : new Store(new Dictionary<string, int>(), new Dictionary<string, string>());

        public static int GetInt(string key) => store.Ints.GetValueOrDefault(key);

        public static string GetString(string key) => store.Strings.GetValueOrDefault(key, "");

        public static bool HasKey(string key) => store.Ints.ContainsKey(key) || store.Strings.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            store.Ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            store.Strings[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            store.Ints.Clear();
            store.Strings.Clear();
            Save();
        }

        static void Save() => File.WriteAllText(FileName, JsonSerializer.Serialize(store));
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only sets a flag. No clip is heard, and isPlaying stays true until Stop, whereas in
        /// Unity it turns false when a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class TouchScreenKeyboard
    {
        public static bool hideInput;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Request(sceneName);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (Action<T0> listener in listeners.ToList()) listener(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    /// <summary>The selected, enabled field takes typed characters; Enter ends the edit.</summary>
    public class InputField : Behaviour
    {
        public class OnChangeEvent : Events.UnityEvent<string> { }

        internal static InputField selected;
        public string text = "";
        public Events.UnityEvent<string> onEndEdit = new Events.UnityEvent<string>();
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        public void Select() => selected = this;

        internal void Receive(List<char> typed, bool enter)
        {
            if (!enabled || !gameObject.activeSelf) return;
            foreach (char character in typed)
            {
                if (character != '\b') text += character;
                else if (text.Length > 0) text = text.Substring(0, text.Length - 1);
                onValueChanged.Invoke(text);
            }
            if (!enter) return;
            selected = null;
            onEndEdit.Invoke(text);
        }
    }
}
