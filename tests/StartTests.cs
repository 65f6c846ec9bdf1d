// Scene 0: the splash, the music player and the ads it carries through every load.
using UnityEngine;
using Xunit;

/// <summary>
/// Runs scene 0 and the loads after it. Checks cover the prefs the splash seeds, the menu load at
/// 1.5 s, a single persisting music_player that follows each scene, and the ad calls recorded in
/// ChartBoostAndroid.calls. The call list is cleared for each test, so every order check starts
/// from init.
/// </summary>
public class StartTests : Play
{
    [Fact]
    public void Splash_saves_the_defaults_and_loads_the_menu_after_a_second_and_a_half()
    {
        // The five readings are set while the splash scene is built; setpoint is checked only
        // after the menu loads, where it is 70.
        Enter(0, () => { SplashScreen s = Part<SplashScreen>("splash"); s.reading1 = 60; s.reading2 = 80; s.reading3 = 90; s.reading4 = 70; s.reading5 = 100; });
        Assert.Equal(19, PlayerPrefs.GetInt("life"));
        Assert.Equal(100, PlayerPrefs.GetInt("cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("se_state"));
        // Whichever of L_C1 and L_W1 is set, their sum must be one more than state.
        Assert.Equal(1, PlayerPrefs.GetInt("L_C1") + PlayerPrefs.GetInt("L_W1") - PlayerPrefs.GetInt("state"));
        Assert.Equal("splash_3_2", Look("splash").name);
        // At 1.4 s scene 0 is still loaded, and 0.2 s later the menu is.
        Host.Run(1.4f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(70, PlayerPrefs.GetInt("setpoint"));
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void One_music_player_survives_the_loads_and_follows_each_scene()
    {
        Enter(0);
        music player = Part<music>("music_player");
        Assert.Equal(40, PlayerPrefs.GetInt("tilt_factor"));
        Assert.Equal(0, music.vol);
        Host.Run(2);
        // After the load only one object named music_player exists, and it is the same instance
        // fetched before.
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "music_player");
        Assert.Same(player, Part<music>("music_player"));
        Assert.Equal("Menu", player.this_scene);
        Assert.Same(player.font_font, music.Font1);
        Assert.True(player.audio.isPlaying && player.audio.loop);
        Assert.Same(player.track0, player.audio.clip);
        // Loading level 15 sets current_theme to 2 within two frames, and going back to scene 0
        // leaves the loading bar's scale at zero.
        Application.LoadLevel(15);
        Host.Step(2);
        Assert.Equal(2, PlayerPrefs.GetInt("current_theme"));
        Application.LoadLevel(0);
        Host.Step();
        Assert.Equal(Vector3.zero.ToString(), Scale("progrss_bar_loading").ToString());
    }

    [Fact]
    public void The_ad_sdk_starts_caches_and_shows_an_ad_a_second_after_a_level_loads()
    {
        Enter(0);
        // init and onStart come on entering scene 0 and stay single after later loads;
        // cacheInterstitial follows within 1.1 s, and showInterstitial comes 0.9 to 1.1 s after
        // each level load.
        Assert.Equal(new[] { "init", "onStart" }, ChartBoostAndroid.calls);
        Host.Run(1.1f);
        Assert.Contains("cacheInterstitial", ChartBoostAndroid.calls);
        Host.Run(1);
        Assert.DoesNotContain("showInterstitial", ChartBoostAndroid.calls);
        Application.LoadLevel(5);
        Host.Run(0.9f);
        Assert.DoesNotContain("showInterstitial", ChartBoostAndroid.calls);
        Host.Run(0.2f);
        Assert.Contains("showInterstitial", ChartBoostAndroid.calls);
        Application.LoadLevel(6);
        Host.Run(1.1f);
        Assert.Equal(2, ChartBoostAndroid.calls.FindAll(call => call == "showInterstitial").Count);
        Assert.Single(ChartBoostAndroid.calls, call => call == "init");
        Assert.Single(ChartBoostAndroid.calls, call => call == "onStart");
    }
}
