// The host's part of Unity: the game's scenes, built in code on the stand-in. Each scene holds the
// objects, components and blank placeholder art that its scripts look up by name, path or tag,
// joined the way the scripts' fields and lookups say. Nothing here is the game's logic.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Setup hands the host the build order, Build, and the shared prefabs and resources. Build then
/// lays out one scene by index from scratch. It wires the scripts' public fields directly or, for
/// numbered fields, by reflection on their names.
/// </summary>
public static class Scenes
{
    /// <summary>Build order: init, Menu and the tutorial, then ten levels a world from index 5
    /// (C, W, Y, G, N); no script names a scene at 3 or 4.</summary>
    public static readonly string[] Names = Order();
    /// <summary>
    /// Gives 55 names: index 5 is "C1", 14 is "C10", 15 is "W1" and 54 is "N10". So a level's index
    /// is 5 + 10 × its world's place + its number − 1.
    /// </summary>
    static string[] Order()
    {
        // The two empty names keep places 3 and 4 taken, so that the first level lands at index 5.
        var names = new List<string> { "init", "Menu", "tutorial", "", "" };
        foreach (string world in new[] { "C", "W", "Y", "G", "N" })
            for (int level = 1; level <= 10; level++) names.Add(world + level);
        return names.ToArray();
    }

    /// <summary>Gives the stand-in the scenes and the assets that Resources.Load finds.</summary>
    public static void Setup()
    {
        // Build is passed as the builder of a scene, given its index into Names.
        Host.Scenes(Names, Build);
        // Each popup is tagged with its own name and given a TextMesh for its text.
        foreach (string popup in new[] { "plus_five", "minus_five", "plus_ten", "plus_score" })
            Host.Prefab(Obj(popup).Tagged(popup).With<TextMesh>());
        Host.Prefab(Obj("level_number").With<TextMesh>());
        Host.Prefab(Obj("empty_star"));
        Host.Prefab(Obj("Buttons_Dummy"));
        Host.Prefab(Obj("Next_Dummy"));
        Host.Prefab(Obj("pausedImg"));
        Host.Prefab(Obj("loading_screen"));
        Host.Prefab(Obj("loading_screen-word"));
        // The child is attached before its parent is handed over, so the prefab is registered with
        // Timer_3_Text already under it. The same holds for xp_rank, Notification_Box and
        // diskstack below.
        GameObject timer = Obj("Timer_3");
        Obj("Timer_3_Text", timer).With<TextMesh>();
        Host.Prefab(timer);
        GameObject rank = Obj("xp_rank");
        Obj("i_rank", rank);
        Obj("i_xp", rank);
        Host.Prefab(rank);
        GameObject box = Obj("Notification_Box");
        Obj("Notification_Text", box).With<TextMesh>();
        Host.Prefab(box);
        Host.Prefab(Obj("add_restart").Tagged("add_restart").With<Collider>());
        Host.Prefab(Obj("add_shop").With<Collider>());
        GameObject stack = Obj("diskstack");
        // The six theme materials are set on disk_stack before the stack is handed over. The seven
        // children Disk_1 to Disk_7 follow.
        disk_stack themes = stack.Add<disk_stack>();
        themes.stack_cloth = Mat("stack_cloth"); themes.stack_wood = Mat("stack_wood"); themes.stack_candy = Mat("stack_candy");
        themes.stack_garage = Mat("stack_garage"); themes.stack_music = Mat("stack_music"); themes.stack_beach = Mat("stack_beach");
        for (int i = 1; i <= 7; i++) Obj("Disk_" + i, stack);
        Host.Prefab(stack);
        // These three are registered by name for Resources.Load, apart from the prefabs.
        Host.Resource("goldenmat", Mat("goldenmat"));
        Host.Resource("cutted", new Mesh());
        Host.Resource("res_starwin", new AnimationClip());
    }

    /// <summary>
    /// Indices 3 and 4, and any below 0, build nothing. Any index of 5 or more is built as a level,
    /// though Names stops at 54.
    /// </summary>
    public static void Build(int index)
    {
        if (index == 0) Init();
        else if (index == 1) Menu();
        else if (index == 2) Tutorial();
        else if (index >= 5) Level(index);
    }

    // ---- building blocks ----

    /// <summary>A named object with a blank renderer, under a parent at its origin.</summary>
    public static GameObject Obj(string name, GameObject parent = null)
    {
        // Every object gets a MeshRenderer, so a renderer lookup on any of them finds one.
        var g = new GameObject(name);
        // With no parent, the object stays at the root.
        if (parent) g.transform.parent = parent.transform;
        // The local pose is reset after parenting, so a child sits at its parent's origin with the
        // parent's rotation and scale. At, Sized and Turned change it afterwards.
        g.transform.localPosition = Vector3.zero;
        g.transform.localRotation = Quaternion.identity;
        g.transform.localScale = Vector3.one;
        g.AddComponent(typeof(MeshRenderer));
        return g;
    }
    /// <summary>
    /// At, Sized, Turned and Tagged each set one thing and return the same object, so each object
    /// can be built as one chain.
    /// </summary>
    public static GameObject At(this GameObject g, float x, float y, float z)
    {
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }
    public static GameObject Sized(this GameObject g, float x, float y, float z)
    {
        g.transform.localScale = new Vector3(x, y, z);
        return g;
    }
    public static GameObject Turned(this GameObject g, float x, float y, float z)
    {
        g.transform.localRotation = Quaternion.Euler(x, y, z);
        return g;
    }
    public static GameObject Tagged(this GameObject g, string tag)
    {
        g.tag = tag;
        return g;
    }
    /// <summary>
    /// With adds a component and returns the object for chaining. Add returns the component itself,
    /// for setting its fields.
    /// </summary>
    public static GameObject With<T>(this GameObject g) where T : Component
    {
        g.AddComponent(typeof(T));
        return g;
    }
    public static T Add<T>(this GameObject g) where T : Component { return (T)g.AddComponent(typeof(T)); }
    /// <summary>
    /// Reuses the object's Animation if it has one, so Clips can be called more than once. Each
    /// name becomes a state with no clip, which is enough for Play and the indexer to find it by
    /// name.
    /// </summary>
    public static GameObject Clips(this GameObject g, params string[] clips)
    {
        Animation animation = g.animation ?? g.Add<Animation>();
        foreach (string clip in clips) animation.AddClip(null, clip);
        return g;
    }
    /// <summary>
    /// A blank material that carries only its name.
    /// </summary>
    public static Material Mat(string name) { return new Material { name = name }; }

    /// <summary>
    /// The camera is pitched rx degrees about x and tagged MainCamera. Camera.main returns the
    /// first live, enabled camera with that tag, and each built scene makes one with Eye.
    /// </summary>
    static GameObject Eye(float x, float y, float z, float rx)
    {
        return Obj("Main Camera").At(x, y, z).Turned(rx, 0, 0).Tagged("MainCamera").With<Camera>().With<AudioSource>();
    }
    /// <summary>
    /// Made once and shared, so music in every scene gets the same font and material objects.
    /// </summary>
    static readonly Font font = new Font { name = "font" };
    static readonly Material fontMaterial = Mat("font_material");

    /// <summary>
    /// Every scene builder calls this, so each scene has its own ppmanager and music_player. cbai_B
    /// and LeaderboardReceiver sit on music_player beside music.
    /// </summary>
    static void Common()
    {
        Obj("ppmanager").With<ppmanager>();
        GameObject player = Obj("music_player").With<AudioSource>();
        music m = player.Add<music>();
        m.font_font = font;
        m.font_material = fontMaterial;
        player.With<cbai_B>().With<LeaderboardReceiver>();
    }

    // ---- scene 0: the splash ----

    static void Init()
    {
        // The camera at z −10 looks along +z at the splash, which lies at the origin 10 ahead.
        Eye(0, 0, -10, 0);
        Common();
        Obj("progrss_bar_loading");
        GameObject screen = Obj("splash");
        // The splash object's renderer gets its own material, separate from the three that
        // SplashScreen holds: the default one and the 3:2 and 16:9 ones.
        screen.renderer.material = Mat("splash_scene");
        SplashScreen splash = screen.Add<SplashScreen>();
        splash.splash_material = Mat("splash");
        splash.ThreeToTwoMaterial = Mat("splash_3_2");
        splash.SixteenByNineMaterial = Mat("splash_16_9");
    }

    // ---- scene 1: the menu ----

    /// <summary>The menu camera's pose, which button_play and shopscroll also give it.</summary>
    public static readonly Vector3 MenuEye = new Vector3(-60, 92, -89.24f);
    /// <summary>
    /// The grid cell that Button gives next. Menu sets it back to 0, so every build of the menu
    /// lays the buttons out the same way.
    /// </summary>
    static int slot;

    /// <summary>A button in the next free place of a grid in the menu camera's view, 10 ahead;
    /// one set deeper stays behind every other button on its line of sight.</summary>
    static GameObject Button(string name, float depth = 10)
    {
        // A default button at slot i sits at x = −3 + 0.5·(i mod 13) and y = −4.5 + 0.5·(i div
        // 13), 10 ahead; slot 13 gives (−3, −4). The 83 default buttons take slots 3 to 85, so
        // their rows run from y −4.5 to −1.5.
        int i = slot++;
        float x = -3 + 0.5f * (i % 13), y = -4.5f + 0.5f * (i / 13);
        // A deep button goes on the top row at y 4.5, with x −3, −1, 1 or 3 by slot mod 4. Its
        // offsets are then scaled by depth/10, so it lies on the camera's ray through that point
        // 10 ahead. Example: arrow at slot 1 and depth 50 sits at MenuEye + (−5, 22.5, 50).
        if (depth > 10) { x = -3 + 2 * (i % 4); y = 4.5f; }
        // The menu camera is built unturned, so x and y offsets here are also its screen right and
        // up.
        return Obj(name).At(MenuEye.x + x * depth / 10, MenuEye.y + y * depth / 10, MenuEye.z + depth).Sized(0.3f, 0.3f, 0.3f).With<Collider>();
    }

    static void Menu()
    {
        slot = 0;
        GameObject cam = Eye(MenuEye.x, MenuEye.y, MenuEye.z, 0).Clips("camera2").With<camera_mm>();
        Common();
        Obj("mm").At(MenuEye.x, MenuEye.y, MenuEye.z + 60).Sized(5.4f, 0.55f, 8).With<Collider>();
        // The three deep buttons are made first and take slots 0 to 2: tut_slide at depth 40,
        // arrow at 50 and earn_free at 30.
        Button("tut_slide", 40).Clips("tutslide");
        Button("arrow", 50);
        Button("earn_free", 30);
        foreach (string name in new[] { "levels", "info_button",
            "opti_button", "ok_info_opti", "tutorial", "ok_tut", "ok", "message_box", "audio_state", "se_state", "tilt_state",
            "lng_state", "facebook3", "fblogin", "facebook", "um_b2", "um_b1", "BUYTEXT", "b__levels_more_coins", "ne_back",
            "cheat", "show_achievments" })
            Button(name);
        // Eleven buttons, sblock_-1_ to sblock_9_, each tagged b plus its number, as "b-1" for the
        // first.
        for (int i = -1; i <= 9; i++) Button("sblock_" + i + "_").Tagged("b" + i);
        // camera_mm gives these five their 4:3 places in the frame's own axes, 10 ahead of the camera.
        GameObject frame = Obj("menu_frame").At(MenuEye.x, MenuEye.y, MenuEye.z + 10);
        string[] framed = { "shop_button", "trophy_button", "ok_shop", "ok_trophies", "ok_info" };
        // As built, the five sit in the frame's plane at x −1, 1, −1, 1, −1 and y 0.5, 1, 1.5, 2,
        // 2.5.
        for (int i = 0; i < framed.Length; i++) Obj(framed[i], frame).At(2 * (i % 2) - 1, 0.5f + 0.5f * i, 0).Sized(0.3f, 0.3f, 0.3f).With<Collider>();
        // Each level's lock stands just in front of its button, so a tap meets the lock first.
        for (int i = 5; i < Names.Length; i++) Obj("lock_" + Names[i], Button(Names[i]).Tagged("alevel")).At(0, 0, -1).With<Collider>();
        // These finds need the locks made just above. The first lock of worlds Y, G and N gets its
        // world's tag.
        GameObject.Find("lock_Y1").Tagged("lock_candy");
        GameObject.Find("lock_G1").Tagged("lock_garage");
        GameObject.Find("lock_N1").Tagged("lock_music");

        foreach (string name in new[] { "shop", "trophies", "info_text_dy", "unlock_message", "ne_message", "facebook_buttons",
            "Unlock_txt_04", "shelf_shop", "shelf_trophies", "barshop", "bartrophy", "shelf_txt_1", "shelf_txt_2", "GameObject",
            "sblock_ne1_", "sblock_ne2_", "candy_title", "garage_title", "music_title", "dummy1", "dummy2" })
            Obj(name);
        foreach (string name in new[] { "Unlock_txt_01", "Unlock_txt_02", "Unlock_txt_03" }) Obj(name).With<TextMesh>();
        foreach (string name in new[] { "cloth_icon", "wood_icon", "candy_icon", "garage_icon", "music_icon" }) Obj(name).With<planet_sway>();
        for (int i = 1; i <= 9; i++) { Obj("price_" + i); Obj("item_0" + i); }
        for (int i = 1; i <= 12; i++) Obj("tblock_" + i + "_");
        // Star objects are made for six worlds, B among them, ten each.
        foreach (string world in new[] { "C", "W", "Y", "G", "N", "B" })
            for (int i = 1; i <= 10; i++) Obj("stars_" + world + i);
        // dummy1 and dummy2 are roots, so this places them at world (0, 0, −1).
        GameObject.Find("dummy1").At(0, 0, -1);
        GameObject.Find("dummy2").At(0, 0, -1);
        // coins carries both its TextMesh and the buying script.
        Obj("coins").With<TextMesh>().With<buying>();

        GameObject scripts = Obj("menu_scripts");
        button_play play = scripts.Add<button_play>();
        play.cam = cam;
        play.info = Obj("info");
        play.opti = Obj("opti");
        play.message = GameObject.Find("message_box");
        play.state_obj = Obj("mute_icon");
        // The mute icon starts with its renderer hidden.
        play.state_obj.renderer.enabled = false;
        play.tilt_obj = GameObject.Find("tilt_state");
        play.lng_obj = GameObject.Find("lng_state");
        foreach (string name in new[] { "mute_mat", "unmute_mat", "t20", "t40", "t70", "mat_e", "mat_t", "mat_a", "sestate_bw",
            "sestate_red", "bwcandy", "bwgarage", "bwmusic", "textgarage", "textmusic", "textcandy" })
            typeof(button_play).GetField(name).SetValue(play, Mat(name));
        // info_script and opti_script get the same info and opti objects and camera that
        // button_play holds, so all three act on one set.
        info_script info = scripts.Add<info_script>();
        info.info = play.info;
        info.cam = cam;
        opti_script opti = scripts.Add<opti_script>();
        opti.opti = play.opti;
        opti.cam = cam;
        scripts.With<swipe_script>();
        shopscroll shop = Obj("shop_scripts").With<AudioSource>().Add<shopscroll>();
        shop.golden_frame = Mat("golden_frame");
        cursor_script hint = Obj("flick_hint").Add<cursor_script>();
        // The hint's ok field is the button_play component itself.
        hint.ok = play;
        hint.info_box = Obj("flick_info_box");

        level_cycle worlds = Obj("worlds").At(102.9f, 0, 0).With<AudioSource>().Add<level_cycle>();
        for (int i = 1; i <= 10; i++)
        {
            // Fills obj1 to obj10 and mat1 to mat10 by name. For i = 3, obj3 gets world_3 and mat3
            // the material world_bw_3.
            typeof(level_cycle).GetField("obj" + i).SetValue(worlds, Obj("world_" + i));
            typeof(level_cycle).GetField("mat" + i).SetValue(worlds, Mat("world_bw_" + i));
        }
        // circles_1 to circles_5 are not wired to any field here.
        for (int i = 1; i <= 5; i++) Obj("circles_" + i);
        worlds.c_on = Mat("circle_on"); worlds.c_off = Mat("circle_off");
        worlds.candytextbw = Mat("candytextbw"); worlds.garagetextbw = Mat("garagetextbw"); worlds.musictextbw = Mat("musictextbw");
        level_control grid = Obj("level_grid").Add<level_control>();
        grid.S0 = Mat("S0"); grid.S1 = Mat("S1"); grid.S2 = Mat("S2"); grid.S3 = Mat("S3");
        Obj("cylinder").With<cylinder_control>();

        shop_handling shelf = Obj("trophy_shelf").Add<shop_handling>();
        trophy_cycle cycle = Obj("trophy_cycle").Add<trophy_cycle>();
        for (int i = 1; i <= 12; i++)
        {
            // Trophy fields are numbered two ways. For i = 7, tr7 gets the object tr_07 and trm07
            // the material trophy_7. trophy_cycle has only i1 to i10, so icons stop at ten.
            typeof(shop_handling).GetField("tr" + i).SetValue(shelf, Obj("tr_" + i.ToString("00")));
            typeof(shop_handling).GetField("trm" + i.ToString("00")).SetValue(shelf, Mat("trophy_" + i));
            if (i <= 10) typeof(trophy_cycle).GetField("i" + i).SetValue(cycle, Mat("icon_" + i));
        }
    }

    // ---- scene 2: the tutorial pages ----

    static void Tutorial()
    {
        // Same camera pose as the splash. The three tutorial buttons below sit 3 under the centre,
        // on the plane 10 ahead.
        Eye(0, 0, -10, 0);
        Common();
        // loading_screen exists but starts hidden.
        Obj("loading_screen").GetComponent<Renderer>().enabled = false;
        Obj("tutorial_back").At(-2, -3, 0).With<Collider>();
        Obj("tutorial_next").At(2, -3, 0).With<Collider>();
        Obj("tutorial_finish").At(0, -3, 0).With<Collider>();
        Obj("tutorial_pages").With<AudioSource>().With<tutorial>();
    }

    // ---- scenes 5 to 54: a level ----

    /// <summary>The board lies on y = 0 under a camera 10 above it looking down: screen right is
    /// +x and screen up is +z. The band rests at z 0.48 and is pulled back over the mask.</summary>
    static void Level(int index)
    {
        Common();
        GUI_timer timer = Obj("GUI_time").With<GUIText>().With<AudioSource>().Add<GUI_timer>();

        // The innermost call runs first: Band_10 is made at the root, Armature under it and Parent
        // under Armature, all at one origin.
        GameObject parent = Obj("Parent", Obj("Armature", Obj("Band_10")));
        parent.With<SkinnedMeshRenderer>();
        // spawner is made as mover's child at its origin, so it moves with the mover.
        GameObject mover = Obj("mover", parent).At(0, 0, 0.48f).With<AudioSource>().Clips("osc");
        GameObject spawner = Obj("spawner", mover).With<MeshFilter>().With<helper>().With<dots_control>();
        // mask lies at z −0.4, which is 0.88 below the band's rest point on screen.
        Obj("mask").At(0, 0, -0.4f).With<Collider>();
        for (int i = 1; i <= 5; i++) Obj("dot_" + i);
        GameObject wire = Obj("wire");
        Obj("band_cut_l").GetComponent<Renderer>().enabled = false;
        Obj("band_cut_r").GetComponent<Renderer>().enabled = false;

        // A disc let go at (x, -1) runs along x = -x·z: from x 0 it meets the goal, from 0.3 the
        // coin, from -0.3 the paint, from -0.6 the pocket, and from 1 the left wall and pusher.
        Obj("goal").At(0, 0, 2.5f).Sized(0.8f, 1, 0.5f).With<Collider>();
        Obj("pickable_coin").At(-0.75f, 0, 2.5f).Sized(0.3f, 1, 0.3f).With<Collider>();
        Obj("paint_collider").At(0.75f, 0, 2.5f).Sized(0.3f, 1, 0.3f).With<Collider>();
        Obj("pusher").At(-1.8f, 0, 3).Sized(1, 1, 0.6f).With<Collider>().Clips("pusher");
        Obj("pusher").At(1.8f, 0, 3).Sized(1, 1, 0.6f).With<Collider>().Clips("pusher");
        // solid_cube sits half a unit under the pocket. The pivot set on run below is the same
        // spot on the board plane, (0.6, 0, 1).
        Obj("pocket").At(0.6f, 0, 1).Sized(0.2f, 1, 0.2f).With<Collider>();
        GameObject cube = Obj("solid_cube").At(0.6f, -0.5f, 1);
        GameObject paint = Obj("paint_screen").With<AudioSource>();
        // fault is sized to zero, and its act is set to 1.
        Obj("fault").Sized(0, 0, 0).Add<fault_script>().act = 1;

        // The disk is parked 10 below the board; band gets it as ins below.
        GameObject disk = Obj("disk").At(0, -10, 0).Sized(0.32f, 0.06f, 0.37f)
            .With<MeshFilter>().With<Rigidbody>().With<Collider>().With<AudioSource>().With<pusher>();
        run scoring = disk.Add<run>();

        GUI_disks disks = Obj("GUI_disks").With<GUIText>().Add<GUI_disks>();
        Obj("GUI_golden").With<GUIText>();
        GameObject disksIcon = Obj("disks");
        Obj("loading").With<TextMesh>();
        Obj("GUI_all").With<GUI_all>();
        Obj("fps").With<TextMesh>().With<FrameRateDisplay>();
        Obj("locks").With<locks>();

        // Euler(90, 0, 0) turns the camera's forward from +z to −y and its up from +y to +z. So a
        // board point (x, 0, z) lies at (x, z, 10) in the camera's own axes.
        GameObject cam = Eye(0, 10, 0, 90).With<res_adapter>().With<camera>();
        // In the camera's axes, 0.6 up and 1.4 ahead puts plate_parent at world (0, 8.6, 0.6).
        GameObject plate = Obj("plate_parent", cam).At(0, 0.6f, 1.4f).Clips("plate");
        Obj("plate", plate);
        Obj("_coin_", plate);
        GUI_score score = Obj("GUI_score", plate).With<TextMesh>().Add<GUI_score>();
        Obj("GUI_got_golden", plate).With<TextMesh>();
        Obj("Plane", cam).With<AudioSource>();
        Obj("Pause_darkness", cam).With<AudioSource>();
        GameObject pauseButton = Obj("pause", cam).At(0.1386f, 0.212f, 0.4428f).Sized(0.05f, 0, 0.05f).With<Collider>().With<AudioSource>();
        Obj("paused", pauseButton).With<TextMesh>();
        // restart and menu start at scale zero, 3 ahead of the camera and 0.6 to either side.
        GameObject restart = Obj("restart", cam).At(-0.6f, 0, 3).Sized(0, 0, 0).With<Collider>();
        GameObject menu = Obj("menu", cam).At(0.6f, 0, 3).Sized(0, 0, 0).With<Collider>();
        // A 10 × 10 slab halfway between camera and board, with its collider off at the start;
        // pause holds it as pause_mask.
        GameObject mask = Obj("pause_mask").At(0, 5, 0).Sized(10, 0.1f, 10).With<Collider>();
        mask.collider.enabled = false;
        pause pausing = pauseButton.Add<pause>();
        // P is the pause button itself, M the menu and R the restart object made above.
        pausing.pause_mask = mask; pausing.wire = wire; pausing.spawner = spawner; pausing.P = pauseButton; pausing.M = menu; pausing.R = restart;
        pausing.pus = Mat("pause"); pausing.cnt = Mat("continue"); pausing.playing = 1;

        GameObject trophy = Obj("trophy", cam).Turned(-90, 0, 0).With<AudioSource>().With<Collider>();
        trophy.collider.enabled = false;
        trophy_show trophies = trophy.Add<trophy_show>();
        trophies.materials = new Material[12];
        // Index 0 is "fatigue" and 1 to 11 are trophy_1 to trophy_11, twelve in all.
        for (int i = 0; i < 12; i++) trophies.materials[i] = Mat(i == 0 ? "fatigue" : "trophy_" + i);
        trophies.S_score = score; trophies.S_disks = disks; trophies.wire = wire; trophies.spawner = spawner; trophies.band_object = mover;
        trophies.trophy_Music = new AudioClip { name = "trophy" }; trophies.trophy_Fatigue = new AudioClip { name = "fatigue" };

        // result sits 4 ahead of the camera, at world (0, 6, 0). Program finds it by name to read
        // the stars.
        GameObject res = Obj("result", cam).At(0, 0, 4).Turned(-90, 0, 0).With<AudioSource>();
        Obj("coins____", res);
        // The result's menu, restart2 and next sit in a row, 1.2 apart.
        Obj("menu", res).At(-1.2f, 6, -1).With<Collider>().Clips("pulse");
        GameObject restart2 = Obj("restart2", res).At(0, 6, -1).With<Collider>().Clips("pulse");
        GameObject next = Obj("next", res).At(1.2f, 6, -1).With<Collider>().Clips("pulse");
        Obj("earn_free", res).Sized(0.5f, 0, 0.5f).With<Collider>();
        Obj("shop", res).Sized(0.5f, 0, 0.5f).With<Collider>();
        Obj("xp_bg", res);
        Obj("indicator_handle", res);
        GameObject gold = Obj("total_gold", res).With<TextMesh>();
        result round = res.Add<result>();
        // result reads the same score, disk counter and timer that the other scripts here get.
        round.S_score = score; round.S_disks = disks; round.S_timer = timer;
        round.oneStar = 40; round.twoStars = 70; round.threeStars = 100;
        round.starL = Obj("Star_L", res).transform; round.starM = Obj("Star_M", res).transform; round.starR = Obj("Star_R", res).transform;
        round.next = next; round.restart = restart2; round.disks_icon = disksIcon;
        round.bw_next = Mat("bw_next"); round.coin_mat = Mat("coin");
        res.With<restart_button>();
        // Prefs sits on xp_text and gets total_gold as gold_tot.
        Prefs prefs = Obj("xp_text", cam).With<GUIText>().Add<Prefs>();
        prefs.S_score = score; prefs.S_disks = disks; prefs.gold_tot = gold;

        band slingshot = mover.Add<band>();
        // @object is C#'s way to name a field called object, which is a keyword.
        slingshot.@object = mover; slingshot.ins = disk; slingshot.S_disks = disks;
        disks.pause = pauseButton;
        scoring.S_score = score; scoring.S_band = slingshot; scoring.paint_screen = paint; scoring.bomb_level = 0;
        // The pivot is solid_cube's x and z on the board plane.
        scoring.solid_cube = cube; scoring.solid_cube_pivot = new Vector3(0.6f, 0, 1);
        scoring.mat_pocket1 = Mat("pocket"); scoring.mat_pocket2 = Mat("pocket_lit");
    }
}
