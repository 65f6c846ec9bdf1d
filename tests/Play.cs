// What every test starts from: a fresh process (the scripts' statics as they were before any scene
// ran, no prefs), the stand-in's world emptied, a 640×960 screen and the example's scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    static readonly List<KeyValuePair<FieldInfo, object>> fresh = typeof(band).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.ContainsGenericParameters)
        .Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

    protected Play()
    {
        foreach (KeyValuePair<FieldInfo, object> f in fresh) f.Key.SetValue(null, f.Value);
        Host.Reset();
        Host.Quiet = true;
        PlayerPrefs.DeleteAll();
        ChartBoostAndroid.calls.Clear();
        Host.SetScreen(640, 960);
        Scenes.Setup();
    }

    /// <summary>Loads a scene, with what the test adds to it built in, and plays its first frame.</summary>
    protected static void Enter(int scene, Action extra = null)
    {
        if (extra != null) Host.Scenes(Scenes.Names, i => { Scenes.Build(i); if (i == scene) extra(); });
        Host.Load(scene);
        Host.Step();
    }

    /// <summary>Enters a level, after the splash gave the band its 19 lives, and lets the band's
    /// first ten frames pass.</summary>
    protected static void Level(int scene, Action extra = null)
    {
        if (PlayerPrefs.GetInt("life") < 1) PlayerPrefs.SetInt("life", 19);
        Enter(scene, extra);
        Host.Run(0.3f);
    }

    protected static GameObject Go(string path) { return GameObject.Find(path); }
    protected static T Part<T>(string path) where T : Component { return Go(path).GetComponent<T>(); }
    protected static string Text(string path) { return Part<TextMesh>(path).text; }
    protected static Material Look(string path) { return Go(path).renderer.material; }
    protected static Vector3 Scale(string path) { return Go(path).transform.localScale; }

    /// <summary>Touches the board at (x, z), where the band is pulled to, and lets go.</summary>
    protected static void Flick(float x, float z = -1)
    {
        Vector2 point = Host.ScreenPoint(new Vector3(x, 0, z));
        Host.Finger(point, TouchPhase.Began);
        Host.Step();
        Host.Finger(point, TouchPhase.Ended);
        Host.Step();
        Host.NoTouch();
    }

    /// <summary>A tap, and the frame after it that the shop's script acts on.</summary>
    protected static void Press(string path)
    {
        Host.Tap(Go(path));
        Host.Step();
    }

    /// <summary>A finger on the object for one frame only.</summary>
    protected static void Touch(string path)
    {
        Host.Finger(Host.ScreenPoint(Go(path).transform.position), TouchPhase.Began);
        Host.Step();
        Host.NoTouch();
    }

    protected static void Same(Vector3 expected, Vector3 actual)
    {
        Assert.True(Mathf.Abs(expected.x - actual.x) + Mathf.Abs(expected.y - actual.y) + Mathf.Abs(expected.z - actual.z) < 1e-4f,
            "expected " + expected.x + ", " + expected.y + ", " + expected.z + " but was " + actual.x + ", " + actual.y + ", " + actual.z);
    }

    protected static void Near(float expected, float actual, float within = 1e-3f)
    {
        Assert.InRange(actual, expected - within, expected + within);
    }
}
