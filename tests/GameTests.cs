using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in is static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Every Console line written during the test lands here; Count searches it.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Deleting the saves file here keeps one test's PlayerPrefs from leaking into the next.
        Engine.NewRun(false);
        Console.SetOut(output);
    }

    /// <summary>
    /// Adds the script to a new object, as the scene does, with its scene and clips set.
    /// </summary>
    private static GameObject Add(Type scriptType, string name)
    {
        GameObject gameObject = new GameObject(name);
        // AddComponent has a new() constraint and is generic, so with a script type known only at
        // run time it is called through reflection.
        object script = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(scriptType).Invoke(gameObject, null);
        // Clip fields get a clip named after the field, which is where printed lines such as
        // "sound dogru_ses on dogru" come from; string fields get "oyun", the scene the tests
        // expect to load.
        foreach (var field in scriptType.GetFields())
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
        return gameObject;
    }

    /// <summary>
    /// Runs the frames and returns the level that they loaded, or null.
    /// </summary>
    private static string Run(int frames, float deltaTime = 1f / 60, params KeyCode[] keys)
    {
        string loaded = null;
        for (int frame = 0; frame < frames; frame++)
        {
            // Once a level loads, ??= skips the right side, so the remaining frames are not run at
            // all.
            loaded ??= Engine.Frame(deltaTime, keys);
        }
        return loaded;
    }

    private int Count(string text)
    {
        // Regex.Escape makes parentheses and dots in the text match literally.
        return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
    }

    private static float Scale(string name)
    {
        // Only x is read; throws if no object has that name.
        return GameObject.Find(name).transform.localScale.x;
    }

    [Fact]
    public void MenuRemovesTheLocksOfFinishedLevelsInOrderUpToTheFirstUnfinished()
    {
        Add(typeof(ilk_level_sahneyukle), "level1");
        foreach (int level in Enumerable.Range(2, 8))
        {
            new GameObject("level" + level + "_k");
        }
        // Value 2 is what a finished level saves (see the level test); level4 at 1 should stop the
        // unlocking, so level5's 2 must not count.
        PlayerPrefs.SetInt("level2", 2);
        PlayerPrefs.SetInt("level3", 2);
        PlayerPrefs.SetInt("level4", 1);
        PlayerPrefs.SetInt("level5", 2);

        // One frame is enough because Start runs in the first frame.
        Run(1);

        Assert.Null(GameObject.Find("level2_k"));
        Assert.Null(GameObject.Find("level3_k"));
        Assert.All(Enumerable.Range(4, 6), level => Assert.NotNull(GameObject.Find("level" + level + "_k")));
    }

    [Fact]
    public void MenuRemovesNoLockOnANewInstall()
    {
        Add(typeof(ilk_level_sahneyukle), "level1");
        new GameObject("level2_k");

        Run(1);

        Assert.NotNull(GameObject.Find("level2_k"));
    }

    [Fact]
    public void MenuClickPulsesTheButtonAndLoadsTheSceneAfterHalfASecond()
    {
        GameObject button = Add(typeof(ilk_level_sahneyukle), "level1");
        // Runs Start before the click, as a real scene would.
        Run(1);
        button.SendMessage("OnMouseUp");

        // Trace at 1/16 s a frame: after 3 frames (0.1875 s) the button is at 1.3, after 7 (0.4375
        // s) back to 1, and the 8th frame (0.5 s) loads "oyun" and destroys every object.
        Assert.Null(Run(3, 1f / 16));
        Assert.Equal(1.3f, Scale("level1"), 3);
        Assert.Null(Run(4, 1f / 16));
        Assert.Equal(1f, Scale("level1"), 3);
        Assert.Equal("oyun", Run(1, 1f / 16));
        Assert.Null(GameObject.Find("level1"));
    }

    [Fact]
    public void MenuQuitsOnEscape()
    {
        Add(typeof(ilk_level_sahneyukle), "level1");

        Run(1, 1f / 60, KeyCode.Escape);

        Assert.True(Engine.HasQuit);
    }

    [Theory]
    [InlineData(typeof(level2_sahne), "level2")]
    [InlineData(typeof(level3_sahne), "level3")]
    [InlineData(typeof(level4_sahne), "level4")]
    [InlineData(typeof(level5_sahne), "level5")]
    [InlineData(typeof(level6_sahne), "level6")]
    [InlineData(typeof(level7_sahne), "level7")]
    [InlineData(typeof(level8_sahne), "level8")]
    [InlineData(typeof(level9_sahne), "level9")]
    public void LevelDoneSavesTheLevelLoadsTheSceneAndQuitsOnEscape(Type script, string level)
    {
        Add(script, level).SendMessage("OnMouseUp");

        // The first 0.25 s frame must not load yet; the second, at 0.5 s, must.
        Assert.Null(Run(1, 0.25f));
        Assert.Equal("oyun", Run(1, 0.25f));
        // Keeping the file and clearing the cached values makes GetInt read from disk, which
        // proves Save was called.
        Engine.NewRun(true);
        Assert.Equal(2, PlayerPrefs.GetInt(level));

        Add(script, level);
        Run(1, 1f / 60, KeyCode.Escape);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void CorrectAnswerPlaysItsSoundAndGrowsTheTick()
    {
        GameObject answer = Add(typeof(dogru), "dogru");
        new GameObject("tik");

        answer.SendMessage("OnMouseUp");
        // 30 frames of 1/60 s is half a second.
        Run(30);

        Assert.Equal(1, Count("sound dogru_ses on dogru"));
        Assert.Equal(2.2f, Scale("tik"), 3);
    }

    [Theory]
    [InlineData(typeof(yanlis), "carpi")]
    [InlineData(typeof(yanlis2), "carpi2")]
    [InlineData(typeof(yanlis3), "carpi3")]
    public void WrongAnswerTakesALifeAndTheSecondReloadsTheScene(Type script, string cross)
    {
        // All three scripts share one object name so the sound line is the same for each.
        GameObject answer = Add(script, "yanlis");
        foreach (string name in new[] { cross, "k2", "k3" })
        {
            new GameObject(name);
        }

        answer.SendMessage("OnMouseUp");
        Assert.Null(Run(60));
        Assert.Equal(1, Count("sound yanlis_ses on yanlis"));
        Assert.False(GameObject.Find("k3").renderer.enabled);
        Assert.True(GameObject.Find("k2").renderer.enabled);
        Assert.Equal(1.8f, Scale(cross), 3);

        answer.SendMessage("OnMouseUp");
        // Checked before any frame runs, so the second click must hide k2 at once.
        Assert.False(GameObject.Find("k2").renderer.enabled);
        Assert.Null(Run(1, 0.25f));
        Assert.Equal("oyun", Run(1, 0.25f));
    }

    [Theory]
    [InlineData(typeof(buyut_1), 4)]
    [InlineData(typeof(buyut_2), 6)]
    [InlineData(typeof(buyut_3), 8)]
    public void GrowingObjectTurnsThenGrowsThreeStepsAndPlaysItsSoundOnce(Type script, int quartersBeforeGrowing)
    {
        Add(script, "buyut");

        // With q quarters, q - 1 frames of 0.25 s should turn the object 3 degrees each without
        // growing it; for buyut_2, 5 frames give 15 degrees.
        Run(quartersBeforeGrowing - 1, 0.25f);
        Assert.Equal(1f, Scale("buyut"));
        Assert.Equal(3f * (quartersBeforeGrowing - 1), GameObject.Find("buyut").transform.eulerAngles.z, 3);

        Run(1, 0.25f);
        Assert.Equal(1.1f, Scale("buyut"), 3);
        // Ten more frames must stop at 1.3 and play the sound only once.
        Run(10, 0.25f);
        Assert.Equal(1.3f, Scale("buyut"), 3);
        Assert.Equal(1, Count("sound ses on buyut"));
    }

    [Fact]
    public void BannerIsCreatedAtTheBottomAndLoaded()
    {
        Add(typeof(reklam), "reklam");

        Run(1);

        Assert.Equal(1, Count("ad: banner YOUR_BANNER_AD_UNIT_ID created, SmartBanner at Bottom"));
        Assert.Equal(1, Count("ad: banner YOUR_BANNER_AD_UNIT_ID loaded"));
    }

    [Fact]
    public void InterstitialIsShownOnceLoadedAndTheNextIsRequestedWhenItCloses()
    {
        Add(typeof(ReklamGecis), "ReklamGecis");

        Run(10);

        // Two loads: the first request and the one made after the shown ad closes.
        Assert.Equal(2, Count("ad: interstitial YOUR_INTERSTITIAL_AD_UNIT_ID loaded"));
        Assert.Equal(1, Count("shown, then closed by the viewer"));
    }
}
