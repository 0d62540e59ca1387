// Does the engine's part for the game's scripts: builds, in code, the objects that they look up, runs
// frames and delivers clicks and the Escape key. Usage: example [object name | Escape] ...
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    private const float FrameTime = 1f / 60;
    private static readonly Dictionary<GameObject, string> built = new Dictionary<GameObject, string>();

    public static void Main(string[] args)
    {
        BuildScene();
        RunOneSecond();
        foreach (string arg in args.TakeWhile(arg => !Engine.HasQuit))
        {
            Console.WriteLine("-- " + arg);
            if (arg == "Escape")
            {
                RunOneSecond(KeyCode.Escape);
                continue;
            }
            GameObject clicked = GameObject.Find(arg);
            if (clicked == null)
            {
                Console.WriteLine("no object named " + arg + "; skipped");
                continue;
            }
            clicked.SendMessage("OnMouseUp");
            RunOneSecond();
        }
    }

    private static void BuildScene()
    {
        built.Clear();
        Add<ilk_level_sahneyukle>("level1");
        Add<level2_sahne>("level2");
        Add<level3_sahne>("level3");
        Add<level4_sahne>("level4");
        Add<level5_sahne>("level5");
        Add<level6_sahne>("level6");
        Add<level7_sahne>("level7");
        Add<level8_sahne>("level8");
        Add<level9_sahne>("level9");
        Add<dogru>("dogru");
        Add<yanlis>("yanlis");
        Add<yanlis2>("yanlis2");
        Add<yanlis3>("yanlis3");
        Add<buyut_1>("buyut_1");
        Add<buyut_2>("buyut_2");
        Add<buyut_3>("buyut_3");
        Add<reklam>("reklam");
        Add<ReklamGecis>("ReklamGecis");
        foreach (string name in new[] { "tik", "carpi", "carpi2", "carpi3", "k2", "k3" }
            .Concat(Enumerable.Range(2, 8).Select(level => "level" + level + "_k")))
        {
            Remember(new GameObject(name));
        }
    }

    /// <summary>
    /// Sets each public field as a scene would: clips named after the field, scenes named "oyun".
    /// </summary>
    private static void Add<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject gameObject = new GameObject(name);
        T script = gameObject.AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip { name = field.Name });
            }
            else if (field.FieldType == typeof(string))
            {
                field.SetValue(script, "oyun");
            }
        }
        Remember(gameObject);
    }

    private static void Remember(GameObject gameObject)
    {
        built[gameObject] = State(gameObject);
    }

    private static string State(GameObject gameObject)
    {
        return "scale " + gameObject.transform.localScale + ", rotation " + gameObject.transform.eulerAngles
            + (gameObject.renderer.enabled ? ", shown" : ", hidden");
    }

    /// <summary>
    /// Runs sixty frames, the keys pressed in the first, building the scene again after a level
    /// load; then prints each object that is no longer as it was built.
    /// </summary>
    private static void RunOneSecond(params KeyCode[] keys)
    {
        for (int frame = 0; frame < 60 && !Engine.HasQuit; frame++)
        {
            if (Engine.Frame(FrameTime, frame == 0 ? keys : new KeyCode[0]) != null)
            {
                BuildScene();
            }
        }
        foreach (KeyValuePair<GameObject, string> entry in built)
        {
            if (GameObject.Find(entry.Key.name) == entry.Key && State(entry.Key) != entry.Value)
            {
                Console.WriteLine(entry.Key.name + ": " + State(entry.Key));
            }
        }
    }
}
