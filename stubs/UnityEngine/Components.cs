// Stand-in for Unity's built-in components and assets (UnityEngine): drawing, sound, animation,
// text and GUI hold the state the scripts set and do nothing else; nothing is drawn or played.
// Camera, Collider and Rigidbody feed the stand-in's rays and motion (Host.cs). The parameterless
// asset constructors are the host's, for building placeholder art.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Vector2 mainTextureOffset;
    }

    public class Mesh : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }

    public class Renderer : Component
    {
        bool isEnabled = true;
        Material mat;
        public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
        /// <summary>A renderer with no material gets a blank one, as under Unity.</summary>
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
    }

    public class LineRenderer : Renderer
    {
        internal readonly Vector3[] positions = new Vector3[2];
        internal Color startColor, endColor;
        internal float startWidth, endWidth;
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Collider : Component
    {
        bool isEnabled = true;
        public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
    }

    public class Rigidbody : Component
    {
        internal Vector3 force;
        public Vector3 velocity;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        /// <summary>Unity's default force mode with mass 1: the velocity grows by force × 0.02 at the next fixed step.</summary>
        public void AddForce(Vector3 f) { force = force + f; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddRelativeForce(float x, float y, float z) { AddForce(transform.rotation * new Vector3(x, y, z)); }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// fieldOfView is internal here, fixed at Unity's default of 60, whereas Unity lets scripts
        /// set it.
        /// </summary>
        internal float fieldOfView = 60;
        float forcedAspect;
        public float aspect
        {
            get { return forcedAspect > 0 ? forcedAspect : Screen.width / (float)Screen.height; }
            set { forcedAspect = value; }
        }
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Host.Live())
                    if (g.tag == "MainCamera" && g.camera && g.camera.enabled) return g.camera;
                return null;
            }
        }
        float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
        Vector3 Local(Vector3 screen, float depth)
        {
            float nx = 2 * screen.x / Screen.width - 1, ny = 2 * screen.y / Screen.height - 1;
            return new Vector3(nx * TanHalf * aspect * depth, ny * TanHalf * depth, depth);
        }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.rotation * Local(position, 1)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + transform.rotation * Local(position, position.z); }
        /// <summary>The host's inverse of ScreenToWorldPoint, for feeding touches on an object.</summary>
        internal Vector2 ScreenPoint(Vector3 world)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            return new Vector2((l.x / (l.z * TanHalf * aspect) + 1) * Screen.width / 2, (l.y / (l.z * TanHalf) + 1) * Screen.height / 2);
        }
    }

    public class AudioSource : Behaviour
    {
        internal AudioClip lastOneShot;
        public float volume = 1;
        public float pitch = 1;
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets isPlaying, which then stays true. Unity clears it when a clip that does
        /// not loop ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        internal string name;
        public float speed = 1;
        /// <summary>
        /// normalizedTime changes only when a script sets it; Unity advances it as the clip plays.
        /// </summary>
        public float normalizedTime;
    }

    public class Animation : Behaviour, IEnumerable
    {
        internal List<AnimationState> states = new List<AnimationState>();
        internal string playing;
        public WrapMode wrapMode;

        public AnimationState this[string name]
        {
            get { return states.Find(s => s.name == name); }
        }
        public void AddClip(AnimationClip clip, string newName)
        {
            if (this[newName] == null) states.Add(new AnimationState { name = newName });
        }
        public bool Play() { return Play(states.Count > 0 ? states[0].name : null); }
        public bool Play(string animation)
        {
            if (this[animation] == null) return false;
            playing = animation;
            return true;
        }
        /// <summary>
        /// Blend ignores the weight and fade and plays the clip at once, whereas Unity fades it in
        /// over fadeLength.
        /// </summary>
        public void Blend(string animation, float targetWeight, float fadeLength) { Play(animation); }
        public void Stop() { playing = null; }
        public IEnumerator GetEnumerator() { return states.GetEnumerator(); }

        internal override void Cloned()
        {
            states = states.ConvertAll(s => new AnimationState { name = s.name, speed = s.speed, normalizedTime = s.normalizedTime });
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Font font;
        public int fontSize;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Font font;
        public Material material;
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class GUIStyle { }

    public static class GUI
    {
        internal static string lastLabel;
        /// <summary>
        /// Label draws nothing and ignores position and style, keeping only the last text. Unity
        /// draws the label on screen.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { lastLabel = text; }
    }
}
