// Stand-in for Unity's static services (UnityEngine): time, input (with the legacy iPhoneInput),
// screen, physics rays, PlayerPrefs, scene loading, Resources and the log. What the player and the
// device give (touches, keys, tilt, screen size) is set by the host (Host.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)(Host.inFixedStep ? Host.fixedTime : Host.time); } }
        public static float fixedTime { get { return (float)Host.fixedTime; } }
        public static float deltaTime { get { return Host.inFixedStep ? Host.FixedStep * Host.timeScale : Host.deltaTime; } }
        public static float timeSinceLevelLoad { get { return (float)(Host.time - Host.levelLoadTime); } }
        public static float timeScale { get { return Host.timeScale; } set { Host.timeScale = value; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }
    /// <summary>
    /// Only Escape is defined here, while Unity's KeyCode names every key;
    /// GetKeyDown(KeyCode.Escape) turns into the host key name "escape".
    /// </summary>
    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position { get; internal set; }
        public Vector2 deltaPosition { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public struct iPhoneTouch
    {
        public Vector2 position { get; internal set; }
        public iPhoneTouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        public static int touchCount { get { return Host.touches.Length; } }
        public static Touch GetTouch(int index) { return Host.touches[index]; }
        public static Vector3 acceleration { get { return Host.acceleration; } }
        public static bool GetKey(string name) { return Host.keys.Contains(name); }
        public static bool GetKeyDown(string name) { return Host.keys.Contains(name) && !Host.keysLastFrame.Contains(name); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
    }

    public static class iPhoneInput
    {
        public static int touchCount { get { return Host.touches.Length; } }
        public static iPhoneTouch[] touches
        {
            get
            {
                return Array.ConvertAll(Host.touches, t => new iPhoneTouch
                {
                    position = t.position, phase = (iPhoneTouchPhase)t.phase
                });
            }
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen stays 640 by 960 until the host sets it, where Unity reports the actual
        /// display size.
        /// </summary>
        public static int width { get; internal set; } = 640;
        public static int height { get; internal set; } = 960;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider ? collider.transform : null; } }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled collider of an active object that the ray enters within the
        /// distance. A collider is the box of its object's world position and scale, rotation
        /// ignored; one that holds the ray's origin, or that has shrunk to a line or a point, is
        /// not met.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            if (d.magnitude == 0) return false;
            float best = distance;
            foreach (Collider c in Host.Colliders())
            {
                Vector3 centre = c.transform.position, half = Host.Half(c);
                if ((half.x == 0 ? 1 : 0) + (half.y == 0 ? 1 : 0) + (half.z == 0 ? 1 : 0) > 1) continue;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                bool miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float o = Host.Axis(origin, axis) - Host.Axis(centre, axis), h = Host.Axis(half, axis), v = Host.Axis(d, axis);
                    if (v == 0) { miss = Math.Abs(o) > h; continue; }
                    float t1 = (-h - o) / v, t2 = (h - o) / v;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (miss || enter > exit || enter < 0 || enter > best) continue;
                best = enter;
                hitInfo = new RaycastHit { point = origin + d * enter, distance = enter, collider = c };
            }
            return hitInfo.collider != null;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance);
        }
    }

    /// <summary>Kept in memory for the process; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static float GetFloat(string key) { return prefs.TryGetValue(key, out object v) && v is float f ? f : 0; }
        public static void SetFloat(string key, float value) { prefs[key] = value; }
        public static void DeleteKey(string key) { prefs.Remove(key); }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) { Host.pendingLoad = index; }
        public static void LoadLevel(string name)
        {
            int index = Array.IndexOf(Host.sceneNames, name);
            if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded");
            else Host.pendingLoad = index;
        }
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static void Quit() { Host.QuitAsked = true; }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Host.resources.TryGetValue(path, out Object o) ? o : null; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
        /// <summary>
        /// Does nothing and returns nothing in this stub, while Unity unloads assets no longer
        /// referenced and returns an AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Host.Write("Error: " + message); }
    }
}
