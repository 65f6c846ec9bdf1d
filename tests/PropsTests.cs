// Props, hazards, controls and services that levels and the menu carry, each built into a scene
// the way its script expects to find its objects.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Builds small scenes on level 15 and scene 2, each object carrying one prop, hazard or control
/// script plus the components and references that script reads. It then drives frames, tilt,
/// touches and keys through Host and checks transforms, materials, animations, prefs and the log.
/// Expected values at given times assume a 0.02 s fixed step, so Time.fixedTime / 0.02 counts fixed
/// steps. Time.time is read once, so the sine-based positions are all checked against the same
/// instant.
/// </summary>
public class PropsTests : Play
{
    [Fact]
    public void Props_and_hazards_move_flash_spawn_and_play_by_themselves()
    {
        // The note prefab is made before Enter so the tabla spawner can be handed it, and its tag
        // lets spawned copies be found with FindGameObjectsWithTag further down.
        GameObject note = Host.Prefab(Scenes.Obj("note").Tagged("note").With<Rigidbody>());
        Enter(15, () =>
        {
            Scenes.Obj("lightning").With<Collider>().With<Light>().With<AudioSource>().With<lightning>();
            Scenes.Obj("tabla_add").Add<music_drum_instantiate>().note = note;
            Scenes.Obj("paint_collider2").At(0, 0, -5).Add<sin_location>().speed = 2;
            Scenes.Obj("scissors").With<scissors>();
            Scenes.Obj("dash").Add<dash_oscillation>().BaseX = 0.5f;
            alien_eye eye = Scenes.Obj("alien_eye").Add<alien_eye>();
            eye.alienbody = Scenes.Obj("alien_body").At(1, 2, 3);
            eye.eyeball = Scenes.Obj("eyeball");
            Scenes.Obj("alien_hand").At(0.5f, 0, 0).With<alien_hand>();
            foreach (string name in new[] { "jccr", "jccl", "jccb" }) Scenes.Obj(name);
            Scenes.Obj("jar").At(1, 1, 1).With<jar>();
            Scenes.Obj("lookat").Add<lookat>().cam = Scenes.Obj("watched").Turned(0, 60, 0);
            Scenes.Obj("clouds").With<clouds>();
            Scenes.Obj("skybox").With<skybox>();
            Scenes.Obj("cake").With<candy_cake_rotate>();
            Scenes.Obj("lerp").With<Lerp_test>();
            Scenes.Obj("scores").Add<scores_move>().speed = 0.01f;
            Scenes.Obj("penguin").Clips("wave").With<penguin>();
            Scenes.Obj("stick").Clips("beat").With<AudioSource>().With<music_stick>();
            Scenes.Obj("dryer").Clips("blow").With<AudioSource>().Add<DryerSound>().dryer_clip = new AudioClip();
            Scenes.Obj("speedy").Clips("a", "b").Add<animation_speed>().speed = 2;
            Scenes.Obj("scissors_reference").With<AudioSource>().With<scissors_sound>();
            Scenes.Obj("sky").Add<day_night>().moon = Scenes.Mat("moon");
            Scenes.Obj("loadingword").With<TextMesh>().With<loadingword>();
            Scenes.Obj("band_skin").Add<band_mat>().materials = new[] { Scenes.Mat("m0"), Scenes.Mat("m1") };
            Scenes.Obj("todo").With<todo>();
        });
        // This sideways tilt of 0.5 is what alien_hand's expected yaw of 90 × sin(0.5) is built
        // from below.
        Host.Tilt(new Vector3(0.5f, 0, 0));
        Assert.True(Go("lightning").collider.enabled && Go("lightning").light.enabled);
        // First-frame values: the eye starts squashed to 0.02 and is expected at 0.14 after 0.16
        // s, by which time the lightning's collider and renderer are both off.
        Assert.Equal(0.02f, Scale("alien_eye").y);
        Assert.Equal("blow", Part<Animation>("dryer").playing);
        Assert.Equal(0, Go("scissors_reference").audio.volume);
        Assert.Equal(12, Part<TextMesh>("loadingword").fontSize);
        Assert.Equal("m1", Look("band_skin").name);
        // mover and Disk_1 are not built in the lambda above; they come from the level 15 that
        // Scenes.Setup provides.
        Same(new Vector3(-0.047f, 0.95f, 1), Scale("mover"));
        Assert.Equal("stack_wood", Look("Disk_1").name);
        // The sky keeps its own material from 6:00 through 18:59 and shows the moon otherwise, so
        // the expectation is computed from the clock rather than fixed.
        Assert.Equal(DateTime.Now.Hour >= 6 && DateTime.Now.Hour <= 18, Look("sky").name != "moon");
        Assert.Contains("9", Host.Log);
        Host.Run(0.16f);
        Assert.False(Go("lightning").collider.enabled || Go("lightning").renderer.enabled);
        Assert.Equal(0.14f, Scale("alien_eye").y);
        Host.Run(0.9f);
        // The first tagged note is a copy spawned from the prefab; it is expected to be renamed
        // paint_collider and to move sideways at about 1.
        GameObject spawned = GameObject.FindGameObjectsWithTag("note")[0];
        Assert.Equal("paint_collider", spawned.name);
        Near(1, spawned.rigidbody.velocity.x);
        Assert.Equal("beat", Part<Animation>("stick").playing);
        // With speed 2, paint_collider2's x is the average of sin t and sin 2t, while scissors
        // follows sin t alone.
        float t = Time.time;
        Near(0.5f * (Mathf.Sin(t) + Mathf.Sin(2 * t)), Go("paint_collider2").transform.position.x);
        Near(Mathf.Sin(t), Go("scissors").transform.position.x);
        // dash swings around its BaseX of 0.5 by one radian per ten fixed steps, checked with a
        // looser 0.01 tolerance.
        Near(0.5f + Mathf.Cos(Time.fixedTime / 0.02f / 10), Go("dash").transform.position.x, 0.01f);
        // The eye sits 0.42 above alien_body's (1, 2, 3) with z at 0, and the two jar pieces sit
        // 0.4 either side of the jar's x of 1, at y 0.76 and z 1.12.
        Same(new Vector3(1, 2.42f, 0), Go("alien_eye").transform.position);
        Near(90 * Mathf.Sin(0.5f), Go("alien_hand").transform.eulerAngles.y, 0.01f);
        Same(new Vector3(1.4f, 0.76f, 1.12f), Go("jccr").transform.position);
        Same(new Vector3(0.6f, 0.76f, 1.12f), Go("jccl").transform.position);
        Near(0.5f, Go("lookat").transform.localRotation.y);
        Near(7.5f, Go("clouds").transform.eulerAngles.z, 0.01f);
        Assert.NotEqual(0, Go("skybox").transform.eulerAngles.x);
        Near(90 * t, Go("cake").transform.eulerAngles.y, 0.1f);
        Same(new Vector3(5, 5, 5), Scale("lerp"));
        Near(0.01f * Time.fixedTime / 0.02f, Go("scores").transform.localPosition.y, 0.02f);
        Assert.Equal(2, Part<Animation>("speedy")["b"].speed);
        Assert.Equal(WrapMode.PingPong, Part<Animation>("speedy").wrapMode);
        Assert.Null(Part<Animation>("penguin").playing);
        Host.Run(4.1f);
        Assert.Equal("wave", Part<Animation>("penguin").playing);
        // By now the spawned note is gone; Unity's bool conversion of a destroyed object is false.
        Assert.False(spawned);
    }

    [Fact]
    public void Tilt_touch_and_key_controls_move_their_objects()
    {
        Enter(2, () =>
        {
            Scenes.Obj("wheel").With<wheel>();
            Scenes.Obj("wheel2").With<wheel2>();
            Scenes.Obj("pitch").With<test_pitch>();
            Scenes.Obj("dragged").Add<rev_drag>().targetItem = Scenes.Obj("pad").At(-3, 3, 0).With<Collider>();
            Scenes.Obj("mover").At(3, 3, 0).With<Collider>().With<touch>();
            Scenes.Obj("disk").At(-3, -1, 0).Tagged("disk").With<Collider>().With<JS_MoveObjectAsTouch>();
            Scenes.Obj("mask").At(3, -1, 0).Tagged("mask").With<Collider>().With<touchable>();
            Scenes.Obj("api").With<api_example>();
            Scenes.Obj("keys").With<keyboard>();
            Scenes.Obj("launch").At(1, 0, 0).With<Rigidbody>().With<launch>();
            Scenes.Obj("launch2").At(0, 0, -2).With<Rigidbody>().With<launch2>();
            Scenes.Obj("launch3").With<Rigidbody>().With<launch3>();
            Scenes.Obj("launch4").With<Rigidbody>().With<launch4>();
        });
        // With this tilt, wheel's z angle is -160x/1.4 wrapped into 0 to 360 by adding 360, wheel2
        // turns the other way by +160x/1.4, and mean_read_4 equals the 0.25 on the second axis
        // after eight steps.
        Host.Tilt(new Vector3(0.5f, 0.25f, 0));
        Host.Step(8);
        float x = Go("wheel").transform.position.x;
        Assert.True(x > 0);
        Near(-160 * x / 1.4f + 360, Go("wheel").transform.eulerAngles.z, 0.01f);
        Near(160 * Go("wheel2").transform.position.x / 1.4f, Go("wheel2").transform.eulerAngles.z, 0.01f);
        Assert.Equal(0.25f, Part<test_pitch>("pitch").mean_read_4);
        // Setting the static rotation_off to 1 holds wheel where it is, so three more steps leave
        // x unchanged; the base constructor restores the static for the next test.
        wheel.rotation_off = 1;
        Host.Step(3);
        Assert.Equal(x, Go("wheel").transform.position.x);

        // A 40, 40 pixel move on the pad drags it to (0.4, 3, 0.4), and api_example is expected at
        // (-4, 4, 0) in the same frame.
        Host.Finger(Host.ScreenPoint(Go("pad").transform.position), TouchPhase.Moved, new Vector2(40, 40));
        Host.Step();
        Same(new Vector3(0.4f, 3, 0.4f), Go("pad").transform.position);
        Same(new Vector3(-4, 4, 0), Go("api").transform.position);
        Host.Finger(Host.ScreenPoint(Go("mover").transform.position), TouchPhase.Moved, new Vector2(50, 0));
        Host.Step();
        Near(3.5f, Go("mover").transform.position.x);
        // Two fingers are set before a single step; the disk follows touch 0 at 0.001 world units
        // per pixel on x and z.
        Host.Finger(new Vector2(100, 300), TouchPhase.Moved);
        Host.Finger(Host.ScreenPoint(Go("disk").transform.position), TouchPhase.Moved);
        Vector2 at = Input.GetTouch(0).position;
        Host.Step();
        Same(new Vector3(0.001f * at.x, 0, 0.001f * at.y), Go("disk").transform.position);
        // A stationary finger on the mask is expected to leave mask as the last log entry.
        Host.Finger(Host.ScreenPoint(Go("mask").transform.position), TouchPhase.Stationary);
        Host.Step();
        Assert.Equal("mask", Host.Log[Host.Log.Count - 1]);
        Host.NoTouch();

        // With down and up held, three steps move keys to z 0.4 and push launch forward, while
        // launch2 gains 0.02 a step within one step's tolerance.
        Host.Press("down");
        Host.Press("up");
        Host.Step(3);
        Near(0.4f, Go("keys").transform.position.z);
        Assert.True(Go("launch").transform.position.z > 0);
        Near(-2 + 3 * 0.02f, Go("launch2").transform.position.z, 0.021f);
        // After up is released and 0.6 s pass, launch2's toggle is set and launch rests near z 0.3
        // past x 0.9; launch3 and launch4 need about 2 s more before both pass z 0.
        Host.Release("up");
        Host.Run(0.6f);
        Assert.True(Part<launch2>("launch2").toggle_launch);
        Near(0.3f, Go("launch").transform.position.z, 0.03f);
        Assert.True(Go("launch").transform.position.x > 0.9f);
        Host.Run(2.1f);
        Assert.True(Go("launch3").transform.position.z > 0 && Go("launch4").transform.position.z > 0);

        // Re-entering scene 2 with a garage object shows that a tap alone loads G1, with no extra
        // step.
        Enter(2, () => Scenes.Obj("garage").With<Collider>().With<Level_garage>());
        Host.Tap(Go("garage"));
        Assert.Equal("G1", Application.loadedLevelName);
    }

    [Fact]
    public void The_k_key_wipes_every_pref()
    {
        // Both an int and a float pref are set, so the check covers both kinds being cleared by k.
        PlayerPrefs.SetInt("cash", 500);
        PlayerPrefs.SetFloat("ori", 3);
        Enter(2, () => Scenes.Obj("reset").With<reset_all>());
        Host.Press("k");
        Host.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("cash"));
        Assert.Equal(0, PlayerPrefs.GetFloat("ori"));
    }
}
