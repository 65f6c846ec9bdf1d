// The menu (scene 1): settings, panels, worlds, the shop, coins, shelves, trophies and the layout
// for the screen's shape; and the tutorial pages (scene 2).
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void Settings_taps_step_the_prefs_the_volume_and_the_icons_one_step_a_tap()
    {
        // se_state starts at 1 and tilt at 40, so each tap can be traced from a known value. The
        // short Host.Run after each tap lets the scene react before the prefs are read.
        PlayerPrefs.SetInt("se_state", 1);
        PlayerPrefs.SetInt("tilt_factor", 40);
        Enter(1);
        Assert.Equal("t40", Look("tilt_state").name);
        Assert.Equal("sestate_bw", Look("se_state").name);
        Assert.Equal(1, music.vol);
        Assert.False(Go("mute_icon").renderer.enabled);
        Host.Tap(Go("se_state"));
        Host.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("se_state"));
        Assert.Equal(0, music.vol);
        Assert.Equal("sestate_red", Look("se_state").name);
        Host.Tap(Go("se_state"));
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("se_state"));
        // audio_state mutes both the state pref and music.vol and shows the mute icon; a second
        // tap brings state back to 1 and hides the icon.
        Host.Tap(Go("audio_state"));
        Host.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("state") + music.vol);
        Assert.True(Go("mute_icon").renderer.enabled);
        Host.Tap(Go("audio_state"));
        Host.Run(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("state"));
        Assert.False(Go("mute_icon").renderer.enabled);
        // Tilt steps 40 → 70 → 20 → 40 and language 0 → 1 → 2 → 0, one place round its cycle per
        // tap. Language 0 shows the mat_e material.
        foreach (int tilt in new[] { 70, 20, 40 })
        {
            Host.Tap(Go("tilt_state"));
            Host.Run(0.15f);
            Assert.Equal(tilt, PlayerPrefs.GetInt("tilt_factor"));
            Assert.Equal("t" + tilt, Look("tilt_state").name);
        }
        foreach (int language in new[] { 1, 2, 0 })
        {
            Host.Tap(Go("lng_state"));
            Host.Run(0.15f);
            Assert.Equal(language, PlayerPrefs.GetInt("language"));
        }
        Assert.Equal("mat_e", Look("lng_state").name);
        // GetKeyDown needs the key held this frame but not the last, so one step after the press
        // is enough to ask the application to quit.
        Host.Press("escape");
        Host.Step();
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void Panels_open_and_close_by_their_buttons_and_the_levels_move_plays_both_ways()
    {
        Enter(1);
        Animation slide = Part<Animation>("tut_slide");
        Assert.Equal("tutslide", slide.playing);
        Same(Vector3.zero, Scale("mm"));
        // Closing the tutorial plays the same tutslide clip at speed −1, and the tutorial button
        // later sets it back to 1. Closing also shows mm, drops the flick hint and saves
        // flick_info.
        Host.Tap(Go("ok_tut"));
        Assert.Equal(-1, slide["tutslide"].speed);
        Same(new Vector3(5.4f, 0.55f, 8), Scale("mm"));
        Assert.Null(Go("flick_hint"));
        Assert.Equal(1, PlayerPrefs.GetInt("flick_info"));
        foreach (string[] panel in new[] { new[] { "info_button", "ok_info", "info" }, new[] { "trophy_button", "ok_trophies", "trophies" },
            new[] { "opti_button", "ok_info_opti", "opti" } })
        {
            Host.Tap(Go(panel[0]));
            Assert.True(Scale(panel[2]).x >= 4);
            Host.Tap(Go(panel[1]));
            Assert.True(Scale(panel[2]).x < 0.1f);
        }
        Assert.True(Go("se_state").collider.enabled);
        Host.Tap(Go("tutorial"));
        Assert.Equal(1, slide["tutslide"].speed);
        Assert.True(Go("ok_tut").collider.enabled);
        Host.Tap(Go("ok"));
        Assert.Null(Go("message_box"));
        Animation move = Part<Animation>("Main Camera");
        // The levels button plays the camera's camera2 clip forward at 1.01, and the arrow plays
        // it back at −1. music.levels_is_pressed follows as 1, then 0, and the second of Host.Run
        // lets the move end before the arrow is tapped.
        Host.Tap(Go("levels"));
        Assert.Equal(1.01f, move["camera2"].speed);
        Assert.Equal(1, music.levels_is_pressed);
        Host.Run(1);
        Host.Tap(Go("arrow"));
        Assert.Equal(-1, move["camera2"].speed);
        Assert.Equal(0, music.levels_is_pressed);
        Host.FrameTime = 0.04f; // two physics steps in the frame the tap ends in
        // The login button pays 100 coins into both the cash pref and buying.static_gcoins.
        Host.Tap(Go("fblogin"));
        Assert.Equal(100, PlayerPrefs.GetInt("cash"));
        Assert.Equal(100, buying.static_gcoins);
    }

    [Fact]
    public void A_lock_offers_its_world_and_um_b2_unlocks_it_only_with_enough_coins()
    {
        PlayerPrefs.SetInt("cash", 6000);
        Enter(1);
        // Y1's price of 5,000 fits in 6,000, so um_b2 buys it: 6000 − 5000 = 1000 in both the pref
        // and static_gcoins. The world's lock is destroyed and L_Y1 is saved.
        Host.Tap(Go("Y1"));
        Assert.Equal("Unlock CANDIPTUNE for", Text("Unlock_txt_01"));
        Assert.Equal("5,000 coins?", Text("Unlock_txt_02"));
        Assert.True(Go("BUYTEXT").collider.enabled);
        Host.Tap(Go("um_b2"));
        Assert.Equal(1000, PlayerPrefs.GetInt("cash"));
        Assert.Equal(1000, buying.static_gcoins);
        Assert.Null(Go("lock_Y1"));
        Assert.Equal(1, PlayerPrefs.GetInt("L_Y1"));
        // G1 asks 15,000, more than the 1,000 left. The buy text cannot be tapped, the more-coins
        // button opens the not-enough message, and um_b2 then changes nothing.
        Host.Tap(Go("G1"));
        Assert.Equal("15,000 coins?", Text("Unlock_txt_02"));
        Assert.False(Go("BUYTEXT").collider.enabled);
        Assert.True(Go("Unlock_txt_04").renderer.enabled);
        Host.Tap(Go("b__levels_more_coins"));
        Same(new Vector3(2.5f, 0.5f, 1.83f), Scale("ne_message"));
        Host.Tap(Go("um_b2"));
        Assert.Equal(1000, PlayerPrefs.GetInt("cash"));
        Assert.Equal(0, PlayerPrefs.GetInt("L_G1"));
    }

    [Fact]
    public void The_shop_sells_an_item_once_for_good_and_turns_away_too_few_coins()
    {
        PlayerPrefs.SetInt("cash", 1000);
        PlayerPrefs.SetInt("L_W1", 1);
        Enter(1);
        Host.Run(1);
        Press("shop_button");
        Same(new Vector3(4.5f, 1.5f, 4.5f), Scale("shop"));
        // Item 3 costs 500 of the 1000, gets its golden frame and loses its price. Item 1 then
        // asks more than the 500 left, so music.ne is raised and the not-enough message opens.
        Press("sblock_3_");
        Assert.Equal("golden_frame", Look("sblock_3_").name);
        Same(Vector3.zero, Scale("price_3"));
        Assert.Equal(500, PlayerPrefs.GetInt("cash"));
        Assert.Equal(500, buying.static_gcoins);
        Press("sblock_1_");
        Assert.Equal(1, music.ne);
        Same(new Vector3(2.5f, 0.5f, 1.83f), Scale("ne_message"));
        // While that message is open, ok_shop leaves the shop at full scale; only after ne_back
        // does ok_shop shrink it to 0.0001.
        Press("ok_shop");
        Assert.Equal(4.5f, Scale("shop").x);
        Press("ne_back");
        Press("ok_shop");
        Assert.Equal(0.0001f, Scale("shop").x);
        // Ten presses of cheat take the cash from 500 to 20,500 and remove the button.
        for (int i = 0; i < 10; i++) Press("cheat");
        Assert.Equal(20500, PlayerPrefs.GetInt("cash"));
        Assert.Null(Go("cheat"));
        Press("facebook");
        Assert.Equal(0.06f, Scale("facebook_buttons").x);
        Press("mm");
        Same(Vector3.zero, Scale("facebook_buttons"));

        // After the menu is reloaded, the bought item keeps its frame and has no price object.
        // Pressing it again leaves the cash at 20,500.
        Host.Load(1);
        Host.Step();
        Host.Load(1);
        Host.Run(1.1f);
        Assert.Null(Go("price_3"));
        Assert.Equal("golden_frame", Look("sblock_3_").name);
        Press("sblock_3_");
        Assert.Equal(20500, PlayerPrefs.GetInt("cash"));
        Press("W1");
        Assert.Equal("W1", Application.loadedLevelName);
    }

    [Fact]
    public void The_balance_shows_the_saved_cash_and_pays_each_dummy_bonus_once()
    {
        PlayerPrefs.SetInt("cash", 300);
        Enter(1);
        Host.Step();
        Assert.Equal("300", Text("coins"));
        GameObject first = Go("dummy1"), second = Go("dummy2");
        // Moving a dummy to local (0, 0, 1) pays its bonus. dummy1 adds 20,000 (300 → 20,300) and
        // is destroyed, so it cannot pay twice; dummy2 adds 50,000 (20,300 → 70,300).
        first.transform.localPosition = new Vector3(0, 0, 1);
        Host.Step(3);
        Assert.False(first);
        Assert.Equal(20300, buying.static_gcoins);
        Assert.Equal("20300", Text("coins"));
        second.transform.localPosition = new Vector3(0, 0, 1);
        Host.Step(3);
        Assert.Equal(70300, buying.static_gcoins);
    }

    [Fact]
    public void Vertical_drags_scroll_the_shelves_within_their_limits_and_hide_the_texts()
    {
        Enter(1);
        Vector2 finger = Host.ScreenPoint(Go("show_achievments").transform.position);
        // One Moved touch with a 20-pixel upward delta is held over the following steps. After six
        // frames both shelves have moved and their texts are hidden.
        Host.Finger(finger, TouchPhase.Moved, new Vector2(0, 20));
        Host.Step(6);
        Near(3.3f, Go("shelf_shop").transform.localPosition.z);
        Near(5, Go("shelf_trophies").transform.localPosition.z);
        Assert.False(Go("shelf_txt_1").renderer.enabled || Go("shelf_txt_2").renderer.enabled);
        // After 36 frames both shelves sit at their upper limits, 7.5 and 15.2, with the scroll
        // bars at −0.1465 and −0.3. Dragging down for 60 frames stops them at −0.7 and −1, where
        // the shelf texts show again.
        Host.Step(30);
        Near(7.5f, Go("shelf_shop").transform.localPosition.z);
        Near(15.2f, Go("shelf_trophies").transform.localPosition.z);
        Near(-0.1465f, Go("barshop").transform.localPosition.y);
        Near(-0.3f, Go("bartrophy").transform.localPosition.y);
        Host.Finger(finger, TouchPhase.Moved, new Vector2(0, -20));
        Host.Step(60);
        Near(-0.7f, Go("shelf_shop").transform.localPosition.z);
        Near(-1, Go("shelf_trophies").transform.localPosition.z);
        Assert.True(Go("shelf_txt_1").renderer.enabled && Go("shelf_txt_2").renderer.enabled);
    }

    /// <summary>
    /// A horizontal swipe of dx pixels from (500, 700): a Began frame, an Ended frame dx away, then
    /// a frame with no touch, so the next swipe starts with nothing held.
    /// </summary>
    static void Swipe(float dx)
    {
        Vector2 from = new Vector2(500, 700);
        Host.Finger(from, TouchPhase.Began);
        Host.Step();
        Host.Finger(new Vector2(from.x + dx, from.y), TouchPhase.Ended);
        Host.Step();
        Host.NoTouch();
        Host.Step();
    }

    [Fact]
    public void Swipes_turn_the_worlds_and_the_saved_world_and_locks_come_back()
    {
        // A W10 rating of 2 is enough for entering the menu to unlock Y1, which turns world 3 from
        // its black-and-white look.
        PlayerPrefs.SetInt("W10", 2);
        Enter(1);
        Assert.Equal(1, PlayerPrefs.GetInt("L_Y1"));
        Assert.Equal("world_bw_4", Look("world_4").name);
        Assert.Equal("garagetextbw", Look("garage_title").name);
        Assert.NotEqual("world_bw_3", Look("world_3").name);
        Host.Tap(Go("levels"));
        Host.Run(1);
        // A left swipe moves to theme 2 and slides the worlds strip 59.51 left of its start at
        // 102.9; a right swipe returns it.
        Swipe(-100);
        Assert.Equal(2, PlayerPrefs.GetInt("current_theme"));
        Near(102.9f - 59.51f, Go("worlds").transform.localPosition.x);
        Assert.True(Go("world_2").renderer.enabled);
        Assert.False(Go("world_1").renderer.enabled);
        Assert.Equal("circle_on", Look("circles_2").name);
        Swipe(100);
        Assert.Equal(1, PlayerPrefs.GetInt("current_theme"));
        Near(102.9f, Go("worlds").transform.localPosition.x);
        // Two more left swipes reach the third world. Its offset is kept and compared after a
        // round trip through Y1, so the menu reopens on the same world.
        Swipe(-100);
        Swipe(-100);
        float swiped = Go("worlds").transform.localPosition.x;
        Press("Y1");
        Assert.Equal("Y1", Application.loadedLevelName);
        Application.LoadLevel(1);
        Host.Step(2);
        Near(swiped, Go("worlds").transform.localPosition.x);
        Assert.True(Go("world_3").renderer.enabled);
    }

    [Fact]
    public void The_grid_removes_the_unlocked_levels_locks_and_shows_each_rating()
    {
        PlayerPrefs.SetInt("L_C3", 1);
        PlayerPrefs.SetInt("C1", 2);
        PlayerPrefs.SetInt("B4", 1);
        PlayerPrefs.SetInt("N10", 3);
        Enter(1);
        Host.Step();
        Assert.Null(Go("lock_C3"));
        Assert.NotNull(Go("lock_C4"));
        // Each stars picture follows its saved rating, and a level with no rating, C2, shows S0.
        Assert.Equal("S2", Look("stars_C1").name);
        Assert.Equal("S0", Look("stars_C2").name);
        Assert.Equal("S1", Look("stars_B4").name);
        Assert.Equal("S3", Look("stars_N10").name);
        Host.Run(1);
        // C5 has no L_C5 pref yet, so pressing it leaves the menu loaded. Once the pref is set and
        // the menu reloaded, the same press opens C5.
        Press("C5");
        Assert.Equal("Menu", Application.loadedLevelName);
        PlayerPrefs.SetInt("L_C5", 1);
        Host.Load(1);
        Host.Run(1.1f);
        Press("C5");
        Assert.Equal("C5", Application.loadedLevelName);
    }

    [Fact]
    public void The_layout_follows_the_screen_and_the_cylinder_and_icons_keep_moving()
    {
        PlayerPrefs.SetInt("first_play", 1);
        Enter(1);
        // On the default 640 by 960 screen (640 / 960 ≈ 0.667), the camera aspect is 0.666.
        Assert.Equal(0.666f, Part<Camera>("Main Camera").aspect);
        Same(new Vector3(5.4f, 0.55f, 8), Scale("mm"));
        Assert.Equal(2.85f, Scale("arrow").y);
        // Tilted to 30°, the cylinder's angle is written to the ori pref within 1.1 s, the icons
        // move, and after the next load the cylinder comes back at 30.
        Go("cylinder").transform.eulerAngles = new Vector3(0, 0, 30);
        Vector3 icon = Go("cloth_icon").transform.position;
        Host.Run(1.1f);
        Near(30, PlayerPrefs.GetFloat("ori"));
        Assert.NotEqual(icon.x, Go("cloth_icon").transform.position.x);

        // 768 × 1024 is a 3:4 screen and 720 × 1280 a 9:16 one. Each load sizes the menu for that
        // shape, checked by a few scales and positions, and the panels must still open and close.
        Host.SetScreen(768, 1024);
        Host.Load(1);
        Host.Step();
        Same(new Vector3(1.81f, 0.36f, 3.07f), Scale("tut_slide"));
        Assert.Equal(1.87f, Scale("tblock_5_").x);
        Assert.Equal(2.14f, Go("ok_shop").transform.localPosition.x);
        Near(30, Go("cylinder").transform.eulerAngles.z);
        Host.Run(1);
        OpenAndClosePanels();

        Host.SetScreen(720, 1280);
        Host.Load(1);
        Host.Step();
        Same(new Vector3(1.92f, 1.5f, 0.001f), Scale("tr_01"));
        Assert.Equal(1.31f, Scale("sblock_-1_").z);
        Same(new Vector3(2.4f, 3, 0), Scale("arrow"));
        Host.Run(1);
        OpenAndClosePanels();
    }

    /// <summary>
    /// Opens and closes the shop, then the trophy and info panels in turn; each screen shape in the
    /// layout test calls it after a second has passed.
    /// </summary>
    static void OpenAndClosePanels()
    {
        Press("shop_button");
        Assert.Equal(4.5f, Scale("shop").x);
        Press("ok_shop");
        Assert.Equal(0.0001f, Scale("shop").x);
        foreach (string[] panel in new[] { new[] { "trophy_button", "ok_trophies", "trophies" }, new[] { "info_button", "ok_info", "info" } })
        {
            Host.Tap(Go(panel[0]));
            Assert.True(Scale(panel[2]).x >= 4);
            Host.Tap(Go(panel[1]));
            Assert.True(Scale(panel[2]).x < 0.1f);
        }
    }

    [Fact]
    public void Won_trophies_show_their_pictures_and_the_cycle_publishes_its_icons()
    {
        PlayerPrefs.SetInt("tr03", 1);
        PlayerPrefs.SetInt("tr12", 1);
        Enter(1);
        // Trophies 3 and 12 are won and show their pictures, while trophy 4 is not and does not.
        Assert.Equal("trophy_3", Look("tr_03").name);
        Assert.Equal("trophy_12", Look("tr_12").name);
        Assert.NotEqual("trophy_4", Look("tr_04").name);
        Assert.Equal("icon_1", trophy_cycle.s_i1.name);
        Assert.Equal("icon_10", trophy_cycle.s_i10.name);
    }

    [Fact]
    public void Tutorial_pages_turn_and_finish_loads_the_menu_behind_the_loading_screen()
    {
        Enter(2);
        Host.Tap(Go("tutorial_next"));
        Host.Tap(Go("tutorial_next"));
        Host.Tap(Go("tutorial_back"));
        // Next, next, back: the page moves one step forward in all, and tpage reads 1.
        Assert.Equal(1, Part<tutorial>("tutorial_pages").tpage);
        Renderer loading = Go("loading_screen").renderer;
        // The loading screen's renderer is read before finish is tapped, and it is checked to be
        // on once the menu has loaded.
        Host.Tap(Go("tutorial_finish"));
        Assert.True(loading.enabled);
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
