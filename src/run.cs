/*
 * Drives a sliding disk. It keeps the disk inside the board, scores what it touches, spawns
 * short-lived score labels, and on bomb levels splits the disk into two smaller copies. Awake sets
 * the shared static weight from the loaded scene index, and that weight later divides the push out
 * of a pocket. Update clamps position, refreshes the tag lists of labels on screen and caches the
 * speed that split checks. The label spawners destroy those listed labels, so only the newest of
 * each kind remains.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class run : MonoBehaviour {
    /// <summary>
    /// Base push out of a pocket, divided by weight; with weight 4 the push is 225.
    /// </summary>
    private float force;
    public GameObject paint_screen;
    public GUI_score S_score;
    public band S_band;
    public float vel;
    public GameObject plus_five;
    public GameObject minus_five;
    public GameObject plus_ten;
    public GameObject plus_score;
    [NonSerialized]
    public static int weight = 4;
    [NonSerialized]
    public static GameObject hitbuffer;
    public object increment_weight;
    /// <summary>
    /// Seconds that the pocket holds the disk before pushing it out.
    /// </summary>
    public float screen_delay;
    public laser script_laser;
    public Material[] materials;
    public int this_level;
    public pusher spring;
    public Material mat_pocket2;
    public Material mat_pocket1;
    public GameObject solid_cube;
    public Vector3 solid_cube_pivot;
    public int s;
    public GameObject[] list_plus_five;
    public GameObject[] list_minus_five;
    public GameObject[] list_plus_ten;
    public GameObject[] list_plus_score;
    public GameObject baby_1;
    public GameObject baby_2;
    public int bomb_timer;
    /// <summary>
    /// Compared with 1 by the Boo runtime equality; when it equals 1, Update splits the disk on a
    /// timer.
    /// </summary>
    public object bomb_level;
    /// <summary>
    /// Values saved in the inspector replace these constructor defaults on serialized instances.
    /// </summary>
    public run() {
        force = 900f;
        screen_delay = 0.5f;
    }
    public virtual void Awake() {
        spring = ((pusher)(gameObject.GetComponent("pusher")));
        this_level = Application.loadedLevel;
        // Scene indices 5 to 9, 15 to 19 and so on up to 95 to 99 give weight 5.
        if ((((((this_level > 4) && (this_level < 10)) || ((this_level > 14)
            && (this_level < 20))) || ((this_level > 24) && (this_level < 30))) || ((this_level
            > 34) && (this_level < 40))) || ((this_level > 44) && (this_level < 50))
            || ((this_level > 54) && (this_level < 60)) || ((this_level > 64) && (this_level
            < 70)) || ((this_level > 74) && (this_level < 80)) || ((this_level > 84) && (this_level
            < 90)) || ((this_level > 94) && (this_level < 100))) weight = 5;
        // Indices 10 to 14, 20 to 24 and so on up to 100 to 104 give weight 15; scenes 0 to 4 keep
        // the earlier value. Example: scene 12 gives a pocket push of 900/15 = 60.
        if ((((((this_level > 9) && (this_level < 15)) || ((this_level > 19) && (this_level
            < 25))) || ((this_level > 29) && (this_level < 35))) || ((this_level > 39)
            && (this_level < 45))) || ((this_level > 49) && (this_level < 55)) || ((this_level
            > 59) && (this_level < 65)) || ((this_level > 69) && (this_level < 75)) || ((this_level
            > 79) && (this_level < 85)) || ((this_level > 89) && (this_level < 95)) || ((
            this_level > 99) && (this_level < 105))) weight = 15;
    }
    public virtual IEnumerator split() {
        // Only a moving first clone splits; a copy of it is named with a second (Clone) suffix, so
        // copies never pass this check.
        if ((!(vel <= 0.1f)) && (this.gameObject.name == "disk(Clone)")) {
            // Each copy is made from this disk, so it carries its own run script and components
            // until they are removed below.
            baby_1 = ((GameObject)(UnityEngine.Object.Instantiate(gameObject)));
            baby_2 = ((GameObject)(UnityEngine.Object.Instantiate(gameObject)));
            {
                // Halving x and z gives each copy a quarter of the footprint, while y keeps its
                // height.
                float halfWidth = 0.5f * baby_1.transform.localScale.x;
                Vector3 scale = baby_1.transform.localScale;
                scale.x = halfWidth;
                baby_1.transform.localScale = scale;
            }
            {
                float halfDepth = 0.5f * baby_1.transform.localScale.z;
                Vector3 scale = baby_1.transform.localScale;
                scale.z = halfDepth;
                baby_1.transform.localScale = scale;
            }
            {
                float halfWidth = 0.5f * baby_2.transform.localScale.x;
                Vector3 scale = baby_2.transform.localScale;
                scale.x = halfWidth;
                baby_2.transform.localScale = scale;
            }
            {
                float halfDepth = 0.5f * baby_2.transform.localScale.z;
                Vector3 scale = baby_2.transform.localScale;
                scale.z = halfDepth;
                baby_2.transform.localScale = scale;
            }
            // Pushes the copies apart to either side while both move forward in z; the check is on
            // this disk's rigidbody.
            if (rigidbody) baby_1.rigidbody.AddForce(2000, 0, 2000);
            if (rigidbody) baby_2.rigidbody.AddForce(-2000, 0, 2000);
            // After one second each copy still in play loses its run script, so it stops clamping,
            // scoring and splitting.
            yield return new WaitForSeconds(1);
            if (baby_1) UnityEngine.Object.Destroy(baby_1.GetComponent("run"));
            if (baby_2) UnityEngine.Object.Destroy(baby_2.GetComponent("run"));
        }
    }
    public virtual void Update() {
        // Hard walls: x is held between -1.67 and 1.62, and z is held at 3.88 or below.
        if (!(transform.position.x <= 1.62f)) {
            Vector3 position = transform.position;
            position.x = 1.62f;
            transform.position = position;
        }
        if (!(transform.position.z <= 3.88f)) {
            Vector3 position = transform.position;
            position.z = 3.88f;
            transform.position = position;
        }
        if (!(transform.position.x >= -1.67f)) {
            Vector3 position = transform.position;
            position.x = -1.67f;
            transform.position = position;
        }
        // Counts frames, so a bomb level splits a moving disk every 251 frames.
        bomb_timer = (bomb_timer + 1);
        // Unless bomb_level is 1, the counter keeps growing and is not reset.
        if (bomb_timer > 250) if (RuntimeServices.EqualityOperator(bomb_level, 1)) {
            bomb_timer = 0;
            // Each line destroys one earlier split copy at once, so the next Find sees another; up
            // to five are cleared before the new split.
            if (GameObject.Find("disk(Clone)(Clone)")) UnityEngine.Object.DestroyImmediate(GameObject.Find("disk(Clone)(Clone)"));
            if (GameObject.Find("disk(Clone)(Clone)")) UnityEngine.Object.DestroyImmediate(GameObject.Find("disk(Clone)(Clone)"));
            if (GameObject.Find("disk(Clone)(Clone)")) UnityEngine.Object.DestroyImmediate(GameObject.Find("disk(Clone)(Clone)"));
            if (GameObject.Find("disk(Clone)(Clone)")) UnityEngine.Object.DestroyImmediate(GameObject.Find("disk(Clone)(Clone)"));
            if (GameObject.Find("disk(Clone)(Clone)")) UnityEngine.Object.DestroyImmediate(GameObject.Find("disk(Clone)(Clone)"));
            // Started by name, so split runs as a coroutine on this component and waits its second
            // without holding up Update.
            StartCoroutine("split");
        }
        // Refreshed every frame, so the spawners below can clear the labels already on screen.
        list_plus_five = GameObject.FindGameObjectsWithTag("plus_five");
        list_minus_five = GameObject.FindGameObjectsWithTag("minus_five");
        list_plus_ten = GameObject.FindGameObjectsWithTag("plus_ten");
        list_plus_score = GameObject.FindGameObjectsWithTag("plus_score");
        // Speed as the velocity's length; split reads it to skip a disk that is nearly still.
        if (rigidbody) vel = Mathf.Sqrt((((rigidbody.velocity.x * rigidbody.velocity.x)
            + (rigidbody.velocity.y * rigidbody.velocity.y)) + (rigidbody.velocity.z
            * rigidbody.velocity.z)));
    }
    public virtual void destroydisk() {
    }
    public virtual void increment() {
        // Clamps forward speed to 15..20 before taking its absolute value: a z speed of 12 scores
        // 15, 30 scores 20, and a negative speed scores 15 because the clamp raises it first.
        S_score.score = ((int)(S_score.score + Mathf.Abs(Mathf.Clamp(rigidbody.velocity.z
            , 15, 20))));
    }
    public virtual void pick_1() {
        S_score.score = (S_score.score + 10);
        audio.Play();
    }
    /// <summary>
    /// Scores what the disk meets, by the other object's name: a goal, a coin (gold once bought),
    /// paint, a pusher at the board's sides or a pocket. Any other name does nothing.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        if (other.name == "goal") {
            increment();
            function_plus_score();
        }
        if ((other.name == "pickable_coin") || (other.name == "pickable_gold")) {
            pick_1();
            function_plus_ten();
        }
        if ((other.name == "paint_collider") || (other.name == "paint_collider2")) {
            fault_script.shown = 1;
            showPaintScreen();
            function_minus_five();
        }
        // The side of the board the disk is on tells which pusher it met.
        if ((other.name == "pusher") && ((transform.localPosition.x > 1.5f) || (transform.localPosition.x < -1.5f))) {
            hitbuffer = other.gameObject;
            if (transform.localPosition.x > 1.5f) pusher.hitr = 1;
            if (transform.localPosition.x < -1.5f) pusher.hitl = 1;
            S_score.score = (S_score.score + 5);
            function_plus_five();
        }
        // Each pocket entry starts a new run of the pocket sequence.
        if (other.name == "pocket") StartCoroutine(pocket());
    }
    public virtual IEnumerator pocket() {
        // Each call builds a fresh enumerator, so the sequence always starts in its first state.
        return new run.PocketGenerator(this).GetEnumerator();
    }
    public virtual void showPaintScreen() {
        // Takes the disk out of play: no more triggers, scale shrunk to zero and the rigidbody
        // removed, so later rigidbody checks on it fail.
        collider.enabled = false;
        S_score.score = (S_score.score - 5);
        // Score floors at 0; a score of 3 becomes 0, not -2.
        if (S_score.score < 0) S_score.score = 0;
        transform.localScale = new Vector3(0, 0, 0);
        UnityEngine.Object.Destroy(rigidbody);
    }
    public virtual void function_plus_five() {
        // The label is made before the clearing loop, but the list comes from the last Update, so
        // the new label is not in it and survives.
        plus_five = ((GameObject)(UnityEngine.Object.Instantiate(Resources.Load("plus_five"))));
        int index;
        for (index = 0; index < list_plus_five.Length; ++index) UnityEngine.Object.Destroy(list_plus_five[index]);
        if (!(transform.localPosition.x <= 1.5f)) {
            Vector3 rightPosition = plus_five.transform.localPosition;
            rightPosition.x = 1.2f;
            plus_five.transform.localPosition = rightPosition;
        }
        if (!(transform.localPosition.x >= -1.5f)) {
            Vector3 leftPosition = plus_five.transform.localPosition;
            leftPosition.x = -1.2f;
            plus_five.transform.localPosition = leftPosition;
        }
        Vector3 raisedPosition = plus_five.transform.localPosition;
        raisedPosition.y = 0.3f;
        plus_five.transform.localPosition = raisedPosition;
        plus_five.transform.localPosition = transform.localPosition;
        UnityEngine.Object.Destroy(plus_five, 0.7f);
    }
    public virtual void function_minus_five() {
        // A random pitch from 0.9 to 1.8 varies the paint sound on each hit.
        paint_screen.audio.pitch = UnityEngine.Random.Range(0.9f, 1.8f);
        paint_screen.audio.Play();
        minus_five = ((GameObject)(UnityEngine.Object.Instantiate(Resources.Load("minus_five"))));
        for (int index = 0; index < list_minus_five.Length; ++index) UnityEngine.Object.Destroy(list_minus_five[index]);
        minus_five.transform.localPosition = transform.localPosition;
        UnityEngine.Object.Destroy(minus_five, 0.7f);
    }
    public virtual void function_plus_ten() {
        plus_ten = ((GameObject)(UnityEngine.Object.Instantiate(Resources.Load("plus_ten"))));
        for (int index = 0; index < list_plus_ten.Length; ++index) UnityEngine.Object.Destroy(list_plus_ten[index]);
        plus_ten.transform.localPosition = transform.localPosition;
        // Lives 0.9 seconds, longer than the 0.7 of the five-point labels.
        UnityEngine.Object.Destroy(plus_ten, 0.9f);
    }
    public virtual void function_plus_score() {
        plus_score = ((GameObject)(UnityEngine.Object.Instantiate(Resources.Load("plus_score"))));
        ((TextMesh)(plus_score.GetComponent(typeof(TextMesh)))).text = "+"
            + (int)Mathf.Abs(Mathf.Clamp(rigidbody.velocity.z, 15, 20));
        int index;
        for (index = 0; index < list_plus_score.Length; ++index) UnityEngine.Object.Destroy(list_plus_score[index]);
        plus_score.transform.localPosition = transform.localPosition;
        Vector3 raisedPosition = plus_score.transform.localPosition;
        raisedPosition.y = 0.3f;
        plus_score.transform.localPosition = raisedPosition;
        UnityEngine.Object.Destroy(plus_score, 0.9f);
    }
    [Serializable]
    internal sealed class PocketGenerator : GenericGenerator<WaitForSeconds> {
        internal run owner;
        public PocketGenerator(run owner) {
            this.owner = owner;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator() {
            return new run.PocketGenerator.PocketEnumerator(this.owner);
        }
        [Serializable]
        internal sealed class PocketEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator {
            internal run owner;
            public PocketEnumerator(run owner) {
                this.owner = owner;
            }
            /// <summary>
            /// The pocket lights up and holds the disk at its pivot for screen_delay seconds, then
            /// goes dark and pushes the disk back out, less on heavier levels.
            /// </summary>
            public override bool MoveNext() {
                // The default case is the first call, 2 follows the wait, and 1 means finished.
                switch (this._state) {
                    case 2:
                        // Setting state 1 first sends any later MoveNext to the finished case.
                        this._state = 1;
                        owner.solid_cube.renderer.material = owner.mat_pocket1;
                        // Example: weight 5 gives a push of -180 along z, and weight 15 gives -60.
                        if (owner.rigidbody) owner.rigidbody.AddForce(0, 0, -owner.force / run.weight);
                        break;
                    case 1:
                        break;
                    default:
                        // First call: light the pocket, snap the disk to the pivot and stop it,
                        // then yield the delay with state 2 next.
                        owner.solid_cube.renderer.material = owner.mat_pocket2;
                        owner.transform.position = owner.solid_cube_pivot;
                        if (owner.rigidbody) owner.rigidbody.velocity = Vector3.zero;
                        return this.Yield(2, new WaitForSeconds(owner.screen_delay));
                }
                // Returning false ends the coroutine after the push and on any later call.
                return false;
            }
        }
    }
}
