// The rules the jobs rest on, each with the cases on both sides of its edges.
using UnityEngine;
using Xunit;

/// <summary>
/// Pins each game rule at its thresholds by writing prefs and the score, disk or timer fields on a
/// level's GUI objects, running the level for a few seconds, then reading prefs, materials and
/// statics. Setting disks to 0, or the timer to 2 s, lets the round finish within the run time so
/// its results are stored.
/// </summary>
public class RulesTests : Play
{
    /// <summary>
    /// Cases sit on both sides of 40 and 70: 40 reaches one star, 70 still gives one, 71 passes 70
    /// for two, and 100 reaches three; with no stars the next button's collider is off and it shows
    /// bw_next.
    /// </summary>
    [Theory]
    [InlineData(39, 0)]
    [InlineData(40, 1)]
    [InlineData(70, 1)]
    [InlineData(71, 2)]
    [InlineData(100, 3)]
    public void Stars_need_one_and_three_reached_and_two_passed(int score, int stars)
    {
        Level(5);
        Part<GUI_score>("GUI_score").score = score;
        Part<GUI_disks>("GUI_disks").disks = 0;
        Host.Run(2);
        Assert.Equal(stars, PlayerPrefs.GetInt("C1"));
        Assert.Equal(stars > 0, Part<result>("result").next.collider.enabled);
        Assert.Equal(stars == 0, Look("/Main Camera/result/next").name == "bw_next");
    }

    [Fact]
    public void The_round_also_ends_when_the_countdown_reaches_zero()
    {
        // Starting cash of 100 plus the 40 score makes the 140 checked once the timer has run out;
        // the third countdown sprite is visible at 1.5 s and hidden by 5 s.
        PlayerPrefs.SetInt("cash", 100);
        Level(5);
        Part<GUI_score>("GUI_score").score = 40;
        Part<GUI_timer>("GUI_time").seconds = 2;
        Host.Run(1.5f);
        Assert.True(Go("Timer_3(Clone)").renderer.enabled);
        Host.Run(3.5f);
        Assert.False(Go("Timer_3(Clone)").renderer.enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("C1"));
        Assert.Equal(140, PlayerPrefs.GetInt("cash"));
    }

    /// <summary>
    /// Age is the count, and only the life-45 case owns sell_1. Scene 5 never tires, 18 on scene 15
    /// tires, 17 only climbs to 18, and 25 is past 19 without tiring. A tired band's age goes to 0,
    /// while an untired one on a level above 14 gains 1.
    /// </summary>
    [Theory]
    [InlineData(5, 18, 19, false)]
    [InlineData(15, 18, 19, true)]
    [InlineData(15, 17, 19, false)]
    [InlineData(15, 25, 19, false)]
    [InlineData(15, 44, 45, true)]
    public void Fatigue_comes_on_levels_above_14_when_the_count_reaches_the_bands_life(int scene, int age, int life, bool tired)
    {
        if (life == 45) PlayerPrefs.SetInt("sell_1", 1);
        PlayerPrefs.SetInt("age", age);
        Level(scene);
        Flick(0);
        Host.Step();
        Assert.Equal(tired ? 1 : 0, trophy_show.showfatigue);
        Assert.Equal(tired ? 0 : age + (scene > 14 ? 1 : 0), PlayerPrefs.GetInt("age"));
    }

    [Theory]
    [InlineData("sblock_3_", 499, 499, 0)]
    [InlineData("sblock_3_", 500, 0, 1)]
    [InlineData("sblock_9_", 2999, 2999, 0)]
    [InlineData("lock_Y1", 4999, 4999, 0)]
    [InlineData("lock_Y1", 5000, 0, 1)]
    public void Buying_needs_at_least_the_price(string button, int cash, int left, int bought)
    {
        // button[7] is the digit in sblock_N_, so sblock_3_ is read back as sell_3; lock_Y1 needs
        // a confirm press on um_b2 and is read as L_Y1, and music.ne is expected at 1 only after a
        // failed block purchase.
        PlayerPrefs.SetInt("cash", cash);
        Enter(1);
        Host.Run(1);
        Press(button);
        if (button == "lock_Y1") Press("um_b2");
        Assert.Equal(left, PlayerPrefs.GetInt("cash"));
        Assert.Equal(bought, PlayerPrefs.GetInt(button == "lock_Y1" ? "L_Y1" : "sell_" + button[7]));
        Assert.Equal(button != "lock_Y1" && bought == 0 ? 1 : 0, music.ne);
    }

    /// <summary>
    /// Scenes 9 and 15 weigh 5 while 10 and 54 weigh 15, read right after the first frame.
    /// </summary>
    [Theory]
    [InlineData(9, 5)]
    [InlineData(10, 15)]
    [InlineData(15, 5)]
    [InlineData(54, 15)]
    public void A_levels_weight_comes_from_its_place_in_its_world(int scene, int weight)
    {
        Enter(scene);
        Assert.Equal(weight, run.weight);
    }

    /// <summary>
    /// Each mark is beaten by one, while the last two cases sit exactly on 1000 thrown and one
    /// level below 10, so nothing is won.
    /// </summary>
    [Theory]
    [InlineData("thrown", 1001, "tr04", 4, "Launch 1,000 Discs")]
    [InlineData("thrown", 3001, "tr05", 5, "Launch 3,000 Discs")]
    [InlineData("playtime", 3601, "tr06", 6, "Play For An Hour")]
    [InlineData("cash", 10001, "tr08", 8, "Own 10,000 Coins")]
    [InlineData("xp_level", 10, "tr09", 9, "XP level 10")]
    [InlineData("L_G1", 1, "tr10", 10, "Visit new planet")]
    [InlineData("thrown", 1000, null, 0, null)]
    [InlineData("xp_level", 9, null, 0, null)]
    public void Trophies_are_won_past_their_marks_with_their_own_picture(string pref, int value, string trophy, int picture, string text)
    {
        PlayerPrefs.SetInt(pref, value);
        Level(5);
        Host.Run(3.8f);
        Assert.Equal(trophy != null, Go("trophy").renderer.enabled);
        if (trophy == null) return;
        Assert.Equal(1, PlayerPrefs.GetInt(trophy));
        Assert.Equal("trophy_" + picture, Look("trophy").name);
        Assert.Equal(text, Text("Notification_Text"));
    }

    [Theory]
    [InlineData(100, false)]
    [InlineData(126, true)]
    public void Score_trophies_need_more_than_their_mark(int score, bool won)
    {
        Level(5);
        Part<GUI_score>("GUI_score").score = score;
        Host.Run(3.8f);
        Assert.Equal(won ? 1 : 0, PlayerPrefs.GetInt("tr02"));
        Assert.Equal(won ? 1 : 0, PlayerPrefs.GetInt("tr01"));
    }

    /// <summary>
    /// From 0 xp, a 47 round gives 47 gold and 1 xp, or 61 gold with sell_6 owned; from 96 xp, a
    /// 150 round raises the rank to 1 and leaves 0 xp.
    /// </summary>
    [Theory]
    [InlineData(47, false, 0, 47, 1, 0)]
    [InlineData(47, true, 0, 61, 1, 0)]
    [InlineData(150, false, 96, 150, 0, 1)]
    public void Gold_and_xp_follow_the_upgrades_and_the_rank_rises_at_100(int score, bool golden, int money, int gold, int xp, int rank)
    {
        if (golden) PlayerPrefs.SetInt("sell_6", 1);
        PlayerPrefs.SetInt("money", money);
        Level(5);
        Part<GUI_score>("GUI_score").score = score;
        Part<GUI_disks>("GUI_disks").disks = 0;
        Host.Run(3);
        Assert.Equal(gold, PlayerPrefs.GetInt("cash"));
        Assert.Equal(xp, PlayerPrefs.GetInt("money"));
        Assert.Equal(rank, PlayerPrefs.GetInt("xp_level"));
    }

    /// <summary>
    /// Buttons_Dummy survives only when height × 3 ≤ width × 4: 768 × 1024 gives 3072 on both
    /// sides, 640 × 960 gives 2880 against 2560, and 720 × 1280 gives 3840 against 2880.
    /// </summary>
    [Theory]
    [InlineData(768, 1024, "splash_scene", 0.32f, 0.36f)]
    [InlineData(640, 960, "splash_3_2", 0.32f, 0.4f)]
    [InlineData(720, 1280, "splash_16_9", 0.37f, 0.42f)]
    public void The_screens_shape_picks_the_splash_and_the_levels_sizes(int width, int height, string splash, float disk, float spawner)
    {
        Host.SetScreen(width, height);
        Enter(0);
        Assert.Equal(splash, Look("splash").name);
        Level(5);
        Assert.Equal(disk, Scale("disk").x);
        Assert.Equal(spawner, Scale("spawner").x);
        Part<GUI_disks>("GUI_disks").disks = 0;
        Host.Run(2);
        Assert.Equal(height * 3 < width * 4 + 1, Go("Buttons_Dummy") != null);
    }

    /// <summary>
    /// 800 steps let wheel2's filtered x settle: a tilt of 0.5 settles at 0.7, 5 at 1.83, and 1000
    /// is held at 63.
    /// </summary>
    [Theory]
    [InlineData(0.5f, 0.7f)]
    [InlineData(5, 1.83f)]
    [InlineData(1000, 63)]
    public void The_wheels_tilt_filter_settles_and_is_clamped(float tilt, float x)
    {
        Enter(2, () => Scenes.Obj("wheel2").With<wheel2>());
        Host.Tilt(new Vector3(tilt, 0, 0));
        Host.Step(800);
        Near(x, Go("wheel2").transform.position.x, 0.01f);
    }
}
