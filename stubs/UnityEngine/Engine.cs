// Stand-in for the part of the Unity engine that runs a scene, not Unity itself: the host (the
// example or a test) builds the objects that the scripts look up, then calls Frame once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        /// <summary>
        /// True once a frame has ended in which Application.Quit was called.
        /// </summary>
        public static bool HasQuit { get; private set; }

        /// <summary>
        /// Calls Start once on each new script, then Update on every live script, then resumes the
        /// coroutines of the frames before. Returns the level loaded at the frame's end, when every
        /// object is destroyed and its scripts get OnDestroy, or null.
        /// </summary>
        public static string Frame(float deltaTime, params KeyCode[] keysDown)
        {
            Time.deltaTime = deltaTime;
            Input.keysDown = keysDown;
            List<(MonoBehaviour owner, IEnumerator routine)> waiting = coroutines.ToList();
            coroutines.Clear();
            List<MonoBehaviour> scripts = GameObject.all.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(script => !script.started))
            {
                script.started = true;
                CallIfLive(script, "Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                CallIfLive(script, "Update");
            }
            foreach ((MonoBehaviour owner, IEnumerator routine) in waiting)
            {
                if (GameObject.all.Contains(owner.gameObject) && routine.MoveNext())
                {
                    coroutines.Add((owner, routine));
                }
            }
            return EndFrame();
        }

        /// <summary>
        /// Starts the game afresh: no objects and nothing pending. Saved PlayerPrefs are read again
        /// from their file, which is deleted first unless keepSaves.
        /// </summary>
        public static void NewRun(bool keepSaves)
        {
            GameObject.all.Clear();
            coroutines.Clear();
            Application.levelToLoad = null;
            Application.quitting = false;
            HasQuit = false;
            PlayerPrefs.values = null;
            if (!keepSaves)
            {
                File.Delete(PlayerPrefs.FileName);
            }
        }

        private static void CallIfLive(MonoBehaviour script, string methodName)
        {
            if (GameObject.all.Contains(script.gameObject))
            {
                script.Call(methodName);
            }
        }

        private static string EndFrame()
        {
            string level = Application.levelToLoad;
            if (level != null)
            {
                Console.WriteLine("loaded level " + level);
                Application.levelToLoad = null;
                GameObject.all.ForEach(gameObject => gameObject.SendMessage("OnDestroy"));
                GameObject.all.Clear();
                coroutines.Clear();
            }
            if (Application.quitting && !HasQuit)
            {
                Console.WriteLine("application quits");
                HasQuit = true;
            }
            return level;
        }
    }
}
