// Stand-in for the Unity engine's player loop, time, input, application and console. Loop is the
// stand-in's own: the host runs frames with it, as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Loop
    {
        // One frame of the given length: Start where due, then FixedUpdate, Update and coroutines.
        public static void Frame(float seconds = 0.02f, int count = 1)
        {
            for (int n = 0; n < count; n++)
            {
                Time.deltaTime = seconds * Time.timeScale;
                Time.time += Time.deltaTime;
                MonoBehaviour[] behaviours = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
                foreach (MonoBehaviour b in behaviours.Where(b => b.running && !b.started))
                {
                    b.started = true;
                    Object.Send(b, "Start");
                }
                foreach (string message in new[] { "FixedUpdate", "Update" })
                    foreach (MonoBehaviour b in behaviours)
                        if (b.running && b.started) Object.Send(b, message);
                foreach (MonoBehaviour b in behaviours)
                    if (b.running) b.coroutines.RemoveAll(c => !c.MoveNext());
                Input.down.Clear();
            }
        }

        // A new launch of the program: no objects, scene, time, keys, sign-in, ads or dialog.
        // PlayerPrefs stay, as a device keeps them.
        public static void Reset()
        {
            foreach (GameObject g in GameObject.all.ToArray()) g.Destroy();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.held.Clear();
            Input.down.Clear();
            Application.hasQuit = false;
            Application.loadedLevelName = null;
            Social.Active = new SocialPlatforms.Local();
            GooglePlayGames.PlayGamesPlatform.Instance = null;
            GooglePlayGames.PlayGamesPlatform.signInFails = false;
            Advertisements.Advertisement.isInitialized = false;
            Advertisements.Advertisement.shownCount = 0;
            MobileNativeRateUs.open = null;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
        R = 114
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        // Host: the key is down from the next frame until released; GetKeyDown sees its first frame.
        public static void Hold(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key)
        {
            held.Remove(key);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public static class Application
    {
        public static string bundleIdentifier = "com.Company.ProductName";
        public static bool hasQuit { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void Quit()
        {
            hasQuit = true;
        }

        // Destroys what is not kept, then tells the kept objects that the scene is loaded.
        public static void LoadLevel(string name)
        {
            foreach (GameObject g in GameObject.all.ToArray())
                if (!g.kept) g.Destroy();
            loadedLevelName = name;
            foreach (GameObject g in GameObject.all.ToArray()) g.Receive("OnLevelWasLoaded", 0);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message == null ? "Null" : message.ToString());
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
