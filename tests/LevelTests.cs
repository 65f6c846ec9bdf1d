// A level (scenes 5 to 54): the band, the discs and what they score on, the HUD, the round's end,
// the result's buttons, pause, trophies, the in-game tutorial and lasers.
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// These are properties, so each use looks the part up again and follows the objects of
    /// whichever level was loaded last.
    /// </summary>
    static GUI_score Score { get { return Part<GUI_score>("GUI_score"); } }
    static GUI_disks Disks { get { return Part<GUI_disks>("GUI_disks"); } }

    /// <summary>
    /// Ends a round without play. The score is set directly and the disc count is zeroed, then
    /// three seconds run so the end-of-round result, stars and cash exist before the caller checks
    /// them.
    /// </summary>
    static void EndRound(int score)
    {
        Score.score = score;
        Disks.disks = 0;
        Host.Run(3);
    }

    [Fact]
    public void Entering_a_level_saves_it_as_reached()
    {
        Enter(15);
        Assert.Equal(1, PlayerPrefs.GetInt("L_W1"));
        // LoadLevel takes effect only at the end of a frame, so two steps pass before the prefs
        // are read. Scene 9 marks L_C5 but leaves the next one, L_C6, at 0.
        Application.LoadLevel(9);
        Host.Step(2);
        Assert.Equal(1, PlayerPrefs.GetInt("L_C5"));
        Assert.Equal(0, PlayerPrefs.GetInt("L_C6"));
    }

    [Fact]
    public void Items_bought_in_the_shop_change_every_round_after()
    {
        Level(5);
        Assert.Equal(19, Part<band>("mover").life);
        Assert.Equal("20", Text("Timer_3_Text"));
        Assert.Equal(0.03f, Part<Prefs>("xp_text").xpfactor);
        Assert.Equal(5, Disks.disks);
        // With no item bought, scene 5 gave life 19, a 20 s throw timer, xp factor 0.03 and 5
        // discs. Items 1, 4, 5, 7 and 9, saved as sell_<n> prefs, show after the next Level(5):
        // life 45, timer 30, factor 0.1, 6 discs, no coin pickup and the golden material.
        foreach (int item in new[] { 1, 4, 5, 7, 9 }) PlayerPrefs.SetInt("sell_" + item, 1);
        Level(5);
        Assert.Equal(45, Part<band>("mover").life);
        Assert.Equal("30", Text("Timer_3_Text"));
        Assert.Equal(0.1f, Part<Prefs>("xp_text").xpfactor);
        Assert.Equal(6, Disks.disks);
        Assert.Null(Go("pickable_coin"));
        Assert.Equal("goldenmat", Look("pickable_gold").name);
        // Adding items 2 and 8 to the first five lifts life to 1000000 and the discs from 6 to 7,
        // while the timer stays at 30.
        PlayerPrefs.SetInt("sell_2", 1);
        PlayerPrefs.SetInt("sell_8", 1);
        Level(5);
        Assert.Equal(1000000, Part<band>("mover").life);
        Assert.Equal(7, Disks.disks);
        Assert.Equal("30", Text("Timer_3_Text"));
    }

    [Fact]
    public void A_touch_on_the_mask_drags_the_band_in_its_box_and_the_release_throws_a_disc()
    {
        Level(5);
        GameObject mover = Go("mover");
        // The finger aims at x 1.9, but the band stops at 1.6, held inside its box, while z
        // follows to −1.1. The aim line and its dots show while the finger is down.
        Host.Finger(Host.ScreenPoint(new Vector3(1.9f, 0, -1.1f)), TouchPhase.Began);
        Host.Step();
        Near(1.6f, mover.transform.position.x);
        Near(-1.1f, mover.transform.position.z);
        Assert.True(Part<LineRenderer>("spawner").enabled);
        Near(2 * band.distance.z, Go("dot_1").transform.position.z);
        // Release takes three frames: the Ended touch, then a frame with no touch. After that the
        // disc exists and flies forward and to the left, opposite the side the band was pulled to.
        Host.Finger(Host.ScreenPoint(new Vector3(1.9f, 0, -1.1f)), TouchPhase.Ended);
        Host.Step();
        Host.NoTouch();
        Host.Step();
        GameObject disc = Go("disk(Clone)");
        Assert.True(disc.rigidbody.velocity.z > 0 && disc.rigidbody.velocity.x < 0);
        Assert.Equal(4, Disks.disks);
        Assert.Equal(1, PlayerPrefs.GetInt("thrown"));
        Assert.True(mover.audio.isPlaying);
        Assert.Equal(1, helper.f);
        // A second flick straight after the first throws nothing, so the disc count stays 4. Half
        // a second later the band is back at z 0.48.
        Flick(0);
        Assert.Equal(4, Disks.disks);
        Host.Run(0.5f);
        Assert.Equal(0, helper.f);
        Near(0.48f, mover.transform.position.z);
        Assert.Equal(0, PlayerPrefs.GetInt("age"));

        // With the life pref at 2, one throw leaves showfatigue at 0 and a second sets it to 1;
        // the age pref stays 0.
        PlayerPrefs.SetInt("life", 2);
        Level(15);
        Flick(0);
        Host.Run(0.3f);
        Assert.Equal(0, trophy_show.showfatigue);
        Flick(0);
        Assert.Equal(1, trophy_show.showfatigue);
        Assert.Equal(0, PlayerPrefs.GetInt("age"));
        Same(Vector3.zero, Scale("Timer_3(Clone)"));
    }

    [Fact]
    public void A_thrown_disc_scores_on_what_it_meets_and_splits_on_a_bomb_level()
    {
        Level(5);
        // Each flick below aims differently, and the score goes 0 → 20 → 30 → 35 → 30. That is
        // +20, then +10, then +5 with the pusher struck left of centre, then −5 for a disc that
        // shrinks to nothing, loses its collider and rigidbody, and shows the fault mark for less
        // than 0.6 s.
        Flick(0);
        Host.Run(0.6f);
        Assert.Equal(20, Score.score);
        Assert.Equal("+20", Text("plus_score(Clone)"));
        Flick(0.3f);
        Host.Run(0.6f);
        Assert.Equal(30, Score.score);
        Assert.NotNull(Go("plus_ten(Clone)"));
        Flick(1);
        Host.Run(0.6f);
        Assert.Equal(35, Score.score);
        Assert.Equal("pusher", run.hitbuffer.animation.playing);
        Assert.True(run.hitbuffer.transform.position.x < 0);
        Host.Run(1.5f);
        Flick(-0.3f);
        Host.Run(0.3f);
        Assert.Equal(30, Score.score);
        GameObject painted = Go("disk(Clone)");
        Same(Vector3.zero, painted.transform.localScale);
        Assert.False(painted.collider.enabled || painted.rigidbody);
        Assert.Equal(0.1f, Scale("fault").x);
        Host.Run(0.6f);
        Assert.Equal(0, Scale("fault").x);
        Host.Run(2);
        // A flick at −0.6 lands in the pocket: the cube lights and the disc is held at x 0.6.
        // After 0.5 s the disc is shot back at −3.6 along z, and the score does not change.
        Flick(-0.6f);
        Host.Run(0.15f);
        Assert.Equal("pocket_lit", Look("solid_cube").name);
        GameObject held = Go("disk(Clone)");
        Near(0.6f, held.transform.position.x);
        Host.Run(0.5f);
        Assert.Equal("pocket", Look("solid_cube").name);
        Near(-3.6f, held.rigidbody.velocity.z);
        Assert.Equal(30, Score.score);

        Level(5);
        // The score starts at 0 here, so the popup of this single throw must equal the total,
        // whatever the throw earned.
        Flick(0, -0.8f);
        Host.Run(0.6f);
        Assert.Equal("+" + Score.score, Text("plus_score(Clone)"));

        Level(5);
        Part<run>("disk").bomb_level = 1;
        Host.Step(200); // a disc lives 2 s: it is thrown as the bomb's frame count nears 250
        Flick(0);
        // Steps one frame at a time, at most 60, until the first half exists. This makes the waits
        // below count from the split: the halves, at scale 0.16, outlast 200 more steps and are
        // gone 60 steps after that.
        for (int i = 0; i < 60 && !Go("disk(Clone)(Clone)"); i++) Host.Step();
        GameObject[] halves = Copies();
        Assert.Equal(2, halves.Length);
        Near(0.16f, halves[0].transform.localScale.x);
        Host.Step(200);
        Assert.True(halves[0] && halves[1]);
        Host.Step(60);
        Assert.Empty(Copies());
    }

    /// <summary>
    /// The halves are clones of the thrown disc's clone, so "(Clone)" appears twice in their names.
    /// Filtering the Untagged objects by that name leaves the thrown disc itself out of the count.
    /// </summary>
    static GameObject[] Copies()
    {
        return System.Array.FindAll(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "disk(Clone)(Clone)");
    }

    [Fact]
    public void The_hud_counts_the_score_up_removes_disk_icons_and_counts_down_the_time()
    {
        Level(5);
        Assert.Equal("Time : 60", GUI.lastLabel);
        Assert.Equal("50", Text("fps"));
        Assert.Null(Go("Disk_5"));
        Assert.NotNull(Go("Disk_4"));
        // The shown score climbs one point a frame toward the real score. For 3, it reads 1 after
        // one step and 3 after three; the leading space is part of the text.
        Score.score = 3;
        Host.Step();
        Assert.Equal(" 1", Text("GUI_score"));
        Host.Step(2);
        Assert.Equal(" 3", Text("GUI_score"));
        // A negative score is raised to 0 within one step.
        Score.score = -5;
        Host.Step();
        Assert.Equal(0, Score.score);
        Flick(0);
        Host.Step();
        Assert.Null(Go("Disk_4"));
        Assert.NotNull(Go("Disk_3"));
        Assert.Equal("20", Text("Timer_3_Text"));
        // After 0.75 s, one throw's timer has gone from 20 to 19 and the round's label from 60 to
        // 59.
        Host.Run(0.75f);
        Assert.Equal("19", Text("Timer_3_Text"));
        Assert.Equal("Time : 59", GUI.lastLabel);
        // Setting seconds to 1 leaves one second in the countdown. After 1.05 s it reads 20 again
        // and the time object's sound is playing.
        Part<GUI_timer>("GUI_time").seconds = 1;
        Host.Run(1.05f);
        Assert.Equal(20, Part<GUI_timer>("GUI_time").seconds);
        Assert.True(Go("GUI_time").audio.isPlaying);
    }

    [Fact]
    public void The_round_ends_with_the_result_its_stars_saved_and_the_level_named()
    {
        Level(5);
        // A score of 80 on scene 5, which is level C1 and shown as Level 1, earns two stars.
        // star_level is 2, the C1 pref is saved as 2, the middle star plays "stara" while the
        // right one stays still, next can be tapped, and the HUD's timer and score are hidden.
        EndRound(80);
        result round = Part<result>("result");
        Assert.False(Go("Timer_3(Clone)").renderer.enabled || Go("GUI_score").renderer.enabled);
        Assert.Equal(0.28f, Scale("result").x);
        Assert.Equal(2, round.star_level);
        Assert.Equal(2, PlayerPrefs.GetInt("C1"));
        Assert.True(round.next.collider.enabled);
        Assert.Equal("Level 1", Text("level_number"));
        Assert.Equal("stara", round.starM.animation.playing);
        Assert.Null(round.starR.animation.playing);
    }

    [Fact]
    public void The_rounds_gold_goes_to_the_cash_and_a_full_xp_bar_raises_the_rank()
    {
        PlayerPrefs.SetInt("cash", 100);
        PlayerPrefs.SetInt("money", 99);
        Level(5);
        // The round's 50 is added to the saved cash of 100, giving 150 in both the pref and the
        // total_gold text. This round fills the xp bar, so xp_level becomes 1, rank 1 is the only
        // value passed to the leaderboard receiver, and the bar text restarts at 0%.
        EndRound(50);
        Assert.Equal(150, PlayerPrefs.GetInt("cash"));
        Assert.Equal("150", Text("total_gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("xp_level"));
        Assert.Equal(new[] { 1 }, Part<LeaderboardReceiver>("music_player").ranks);
        Assert.Equal("       0%                                     1", Go("xp_text").guiText.text);
    }

    [Fact]
    public void Result_buttons_go_to_the_next_level_restart_the_menu_and_the_shop()
    {
        Level(5);
        EndRound(50);
        // A score of 50 makes next tappable, and it loads scene 6. The later rounds end on 10, too
        // few for next, so its collider is off.
        Touch("next");
        Assert.Equal(6, Application.loadedLevel);
        Host.Run(0.3f);
        EndRound(10);
        Assert.False(Part<result>("result").next.collider.enabled);
        // restart2 reloads the same scene, 6, with the full 5 discs.
        Touch("restart2");
        Assert.Equal(6, Application.loadedLevel);
        Assert.Equal(5, Disks.disks);
        Host.Run(0.3f);
        EndRound(10);
        // The shop opens in the menu, and music.BackToLevel keeps C2 (scene 6), so the shop's ok
        // button returns to that level rather than staying in the menu.
        Touch("/Main Camera/result/shop");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal("C2", music.BackToLevel);
        Host.Step();
        Same(new Vector3(4.5f, 1.5f, 4.5f), Scale("shop"));
        Host.Run(1);
        Press("ok_shop");
        Assert.Equal("C2", Application.loadedLevelName);
        Host.Run(0.3f);
        EndRound(10);
        Touch("/Main Camera/result/menu");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(1, music.to_grid + music.levels_is_pressed - 1);
    }

    [Fact]
    public void Pause_holds_the_rounds_time_and_resume_restart_and_the_background_work()
    {
        // The tip slide and its ok button are placed in front of the camera with colliders before
        // the level starts. Each has zero height, but one flat axis still leaves a face that can
        // be hit, since the ray test skips only boxes flat in two or more axes.
        Level(5, () => { Scenes.Obj("tipslide", Go("Main Camera")).At(0, 0.5f, 2.5f).Sized(0.5f, 0, 0.3f).With<Collider>(); Scenes.Obj("tipslide_ok", Go("Main Camera")).At(0, -0.5f, 2).Sized(0.3f, 0, 0.3f).With<Collider>(); });
        Host.Run(0.3f);
        Host.Tap(Go("pause"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Go("pause_mask").collider.enabled && Go("pausedImg(Clone)").renderer.enabled);
        Same(Vector3.one, Scale("/Main Camera/restart"));
        string time = Text("Timer_3_Text");
        // With timeScale at 0, a hundred frames leave the countdown text unchanged, and a flick
        // throws nothing.
        Host.Step(100);
        Assert.Equal(time, Text("Timer_3_Text"));
        Flick(0);
        Assert.Equal(5, Disks.disks);
        Host.Tap(Go("pause"));
        Assert.Equal(1, Time.timeScale);
        Host.Run(1);
        Assert.NotEqual(time, Text("Timer_3_Text"));
        // Losing application focus stops time as the pause button does, and regaining focus
        // resumes it.
        Host.ApplicationPause(true);
        Assert.Equal(0, Time.timeScale);
        Host.ApplicationPause(false);
        Assert.Equal(1, Time.timeScale);
        // Time is stopped directly here, and the tip's ok button must still restore it to 1 and
        // hide the slide.
        Time.timeScale = 0;
        Host.Tap(Go("tipslide_ok"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Go("tipslide").renderer.enabled);
        Host.Tap(Go("pause"));
        // Restart from the pause menu reloads scene 5 with timeScale back at 1, so the new round
        // does not start frozen.
        Touch("/Main Camera/restart");
        Host.Step();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(5, Application.loadedLevel);
        Host.Run(0.6f);
        Host.Tap(Go("pause"));
        Host.Tap(Go("/Main Camera/menu"));
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Trophies_are_checked_shown_for_two_seconds_and_fatigue_blocks_the_band()
    {
        // playtime rises by 10 at a time: 100 becomes 110 within 0.8 s of the start, and 120 about
        // 11.4 s in.
        PlayerPrefs.SetInt("playtime", 100);
        Level(5);
        Host.Run(0.8f);
        Assert.Equal(110, PlayerPrefs.GetInt("playtime"));
        // A score above 100 wins trophy 1 within 3.5 s. The notification, the trophy picture and
        // res_notification last two seconds, so all are gone 2.1 s later.
        Score.score = 101;
        Host.Run(3.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("tr01"));
        Assert.Equal("Score 100 Coins", Text("Notification_Text"));
        Assert.True(Go("trophy").renderer.enabled);
        Assert.Equal("trophy_1", Look("trophy").name);
        Assert.Equal(0.2f, Scale("res_notification").x);
        Host.Run(2.1f);
        Assert.False(Go("trophy").renderer.enabled);
        Assert.Equal(0, Scale("res_notification").x);
        Host.Run(5);
        Assert.Equal(120, PlayerPrefs.GetInt("playtime"));
        // Fatigue sets band.allowed to 0, shows the cut band and the fatigue picture, and blocks
        // throws. Its add_shop button opens the menu with the openshop pref set.
        trophy_show.showfatigue = 1;
        Host.Step();
        Assert.Equal(0, band.allowed);
        Assert.Equal("fatigue", Look("trophy").name);
        Assert.True(Go("band_cut_l").renderer.enabled && Go("band_cut_r").renderer.enabled);
        Flick(0);
        Assert.Equal(5, Disks.disks);
        Assert.NotNull(Go("trophy/add_restart(Clone)"));
        Touch("add_shop(Clone)");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("openshop"));
    }

    [Fact]
    public void The_in_game_tutorial_holds_the_level_until_its_ok_is_released()
    {
        Level(5, () => { Scenes.Obj("tutorial_panel").With<ingametut>(); Scenes.Obj("ingametutok", Go("Main Camera")).At(0, -0.5f, 2).Sized(0.3f, 0, 0.3f).With<Collider>(); });
        Assert.Equal(0, Time.timeScale);
        Vector2 ok = Host.ScreenPoint(Go("ingametutok").transform.position);
        // Holding the finger on ok for five frames keeps timeScale at 0; only the Ended phase
        // resumes time and hides the panel.
        Host.Finger(ok, TouchPhase.Began);
        Host.Step(5);
        Assert.Equal(0, Time.timeScale);
        Host.Finger(ok, TouchPhase.Ended);
        Host.Step();
        Assert.Equal(1, Time.timeScale);
        Same(Vector3.zero, Scale("tutorial_panel"));
    }

    [Fact]
    public void A_red_laser_blocked_near_costs_two_a_frame_and_a_green_one_pays_three()
    {
        Level(5, () =>
        {
            // Each coloured laser fires right from x −1.5 at a wall four units away at x 2.5: red
            // on row z 0.5, green on row z 1.5. The up laser at x 20 has a wall one unit away in z
            // and no lasertype.
            foreach (string type in new[] { "red", "green" })
            {
                laser beam = Scenes.Obj(type + "_laser").At(-1.5f, 0, type == "red" ? 0.5f : 1.5f).Add<laser>();
                beam.sender = beam.gameObject;
                beam.direction = "right";
                beam.lasertype = type;
                beam.LLL = Scenes.Obj(type + "_lamp").With<Light>();
                beam.obj_Score = Go("GUI_score").GetComponent<GUI_score>();
                Scenes.Obj(type + "_wall").At(2.5f, 0, type == "red" ? 0.5f : 1.5f).Sized(0.2f, 1, 1).With<Collider>();
            }
            laser up = Scenes.Obj("up_laser").At(20, 0, 0).Add<laser>();
            up.sender = up.gameObject;
            up.direction = "up";
            up.LLL = Scenes.Obj("up_lamp").With<Light>();
            up.obj_Score = Go("GUI_score").GetComponent<GUI_score>();
            Scenes.Obj("up_wall").At(20, 0, 1).Sized(1, 1, 0.2f).With<Collider>();
        });
        Score.score = 100;
        Host.Step();
        // With nothing but their own walls in the way, the red and up lamps stay dark and the
        // score stays 100.
        Assert.Equal(0, Go("red_lamp").light.intensity + Go("up_lamp").light.intensity);
        Assert.Equal(100, Score.score);
        // A block in the red row, 1.5 from that laser, lights the red lamp and costs 2 a frame, so
        // five steps take 100 down to 90.
        GameObject block = Scenes.Obj("block").At(0, 0, 0.5f).Sized(0.2f, 1, 0.2f).With<Collider>();
        Host.Step(5);
        Assert.Equal(1, Go("red_lamp").light.intensity);
        Assert.Equal(90, Score.score);
        // Moved into the green row, the block pays 3 a frame instead: 90 + 5 × 3 = 105, and the
        // red lamp goes dark.
        block.transform.position = new Vector3(0, 0, 1.5f);
        Host.Step(5);
        Assert.Equal(0, Go("red_lamp").light.intensity);
        Assert.Equal(105, Score.score);
    }
}
