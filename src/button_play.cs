/*
 * Runs a touch-driven main menu. Start looks up scene objects by name, reads saved settings from
 * PlayerPrefs and opens the tutorial or the shop first when saved flags ask for it. Update
 * raycasts from the touch each frame and dispatches a released tap by the hit object's name or
 * tag. The settings toggles are short coroutines that save a key, swap a material and move a state
 * field that tells Update which coroutine the next tap starts. Unlocking a world takes two steps:
 * a lock tap fills Planet_Name and Planet_Price and opens the unlock popup, then um_b2 spends the
 * coins and clears that world's locks.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class button_play : MonoBehaviour
{
    /// <summary>
    /// Info panel. Start and ok_info hide it by shrinking it to a near-zero scale, and info_button
    /// opens it at scale (4, 1.8, 2.5).
    /// </summary>
    public GameObject info;
    public GameObject cam;
    public string Planet_Name;
    public int Planet_Price;
    /// <summary>
    /// Screen height and width are read once in Start, and the main-menu scale checks in Update use
    /// hh / ww, so a resolution change after Start is not seen.
    /// </summary>
    public float hh;
    public float ww;
    public GameObject the_play_button;
    public GameObject menuslideobj;
    public GameObject ok_shop_obj;
    public GameObject shelf_shop;
    /// <summary>
    /// Grows or shrinks with vertical swipes in Update, but only while music.ne is 0.
    /// </summary>
    public float shopscroll;
    public float trophyscroll;
    public GameObject shelf_trophy;
    public GameObject barshop;
    public GameObject bartrophy;
    public GameObject stxt1;
    public GameObject stxt2;
    /// <summary>
    /// Result of the per-frame raycast in Update. Every tap handler reads the name or tag of its
    /// transform.
    /// </summary>
    public RaycastHit hit;
    public bool scrolling;
    public GameObject message;
    public GameObject opti;
    /// <summary>
    /// Static, so all instances share one reference, and each run of Start instantiates a new
    /// loading screen from Resources into it.
    /// </summary>
    [System.NonSerialized]
    public static GameObject loading_screen;
    public GameObject go;
    public GameObject state_obj;
    public GameObject tilt_obj;
    public GameObject lng_obj;
    public GameObject gc;
    public GameObject touchedButton;
    public Material mute_mat;
    public Material unmute_mat;
    public Material t20;
    public Material t40;
    public Material t70;
    public Material mat_e;
    public Material mat_t;
    public Material mat_a;
    public Material sestate_bw;
    public Material sestate_red;
    public Material bwcandy;
    public Material bwgarage;
    public Material bwmusic;
    public Material textgarage;
    public Material textmusic;
    public Material textcandy;
    public int tempcoins;
    public int CastRayDistance = 60;
    public int canbuy;
    /// <summary>
    /// Holds the tilt factor the next tap on tilt_state will save, not the factor saved now. Taps
    /// cycle it through 20, 40 and 70, and any other value matches no tilt branch in Update.
    /// </summary>
    public int tilt_state;
    /// <summary>
    /// Holds the language code the next tap on lng_state will save. Its values 0, 1 and 2 start
    /// english, turkish and arabic in turn.
    /// </summary>
    public int lng_state;
    /// <summary>
    /// 1 while sound effects are on and 0 while off. Start replaces this default with the saved
    /// se_state key.
    /// </summary>
    public int se_state = 1;
    /// <summary>
    /// Music toggle, 1 on and 0 off. Only mute and unmute change it, and its value picks which of
    /// the two the next tap on audio_state starts.
    /// </summary>
    public int state = 1;
    public int price1;
    public int price2;
    public int price3;
    public int price4;
    public int price5;
    public int price6;
    public int price7;
    public int price8;
    public int price9;
    public int price10;
    public GameObject shop_button_obj;
    /// <summary>
    /// Typed as object and compared through the Boo runtime equality operator. Start sets it to 1
    /// only when the saved openshop key is 1.
    /// </summary>
    public object openshop;
    public int first_play;
    public int sold_1;
    public int sold_2;
    public int sold_3;
    public int sold_4;
    public int sold_5;
    public int sold_6;
    public int sold_7;
    public int sold_8;
    public int sold_9;
    public int sold_10;
    /// <summary>
    /// Set to 1 when the message box is closed by a tap.
    /// </summary>
    public int read_message;
    public float pixelstraveled;
    /// <summary>
    /// Coin label, whose text Update rewrites every frame.
    /// </summary>
    public GameObject unlock_txt_3;

    /// <summary>
    /// Caches scene objects by name, restores saved settings and decides which panel shows first.
    /// Every GameObject.Find here and in Update returns null if the object is missing or
    /// inactive, so renaming a scene object breaks the lookups by string.
    /// </summary>
    public virtual void Start()
    {
        unlock_txt_3 = GameObject.Find("Unlock_txt_03");
        Debug.Log("ooooooo " + this.name);
        stxt1 = GameObject.Find("shelf_txt_1");
        stxt2 = GameObject.Find("shelf_txt_2");
        barshop = GameObject.Find("barshop");
        bartrophy = GameObject.Find("bartrophy");
        shelf_shop = GameObject.Find("shelf_shop");
        shelf_trophy = GameObject.Find("shelf_trophies");
        // Screen.height and Screen.width are ints, so they are stored as floats and hh / ww in
        // Update divides without truncating. Example: 1920 / 1080 gives 1.78 rather than 1.
        hh = Screen.height;
        ww = Screen.width;
        menuslideobj = GameObject.Find("mm");
        // Hides the info panel at start by near-zero scale. The info panel is shown and hidden
        // only through localScale.
        info.transform.localScale = new Vector3(0.0001f, 0.0001f, 0.0001f);
        the_play_button = GameObject.Find("levels");
        ok_shop_obj = GameObject.Find("shop");
        // A missing key reads as 0, so on a fresh install se_state starts at 0.
        se_state = PlayerPrefs.GetInt("se_state");
        loading_screen = (GameObject)Object.Instantiate(Resources.Load("loading_screen"));
        // With music.to_grid at 0 the main camera is moved to a fixed position with zero rotation.
        // For any other value its pose is left as it is.
        if (music.to_grid == 0)
        {
            GameObject.Find("Main Camera").transform.position = new Vector3(-60, 92, -89.24f);
            // Quaternion is a struct, so the rotation is read into a copy, edited, and assigned
            // back. Editing the copy alone would not turn the camera.
            Quaternion quaternion = GameObject.Find("Main Camera").transform.rotation;
            quaternion.eulerAngles = new Vector3(0, 0, 0);
            GameObject.Find("Main Camera").transform.rotation = quaternion;
        }
        shelf_shop = GameObject.Find("shelf_shop");
        canbuy = 0;
        Debug.Log(">>>>>>>" + this.name);
        this.go = GameObject.Find("ppmanager");
        // A missing key reads 0, so the tutorial slides in automatically only on the first run.
        // The key is saved as 1 straight away, so later loads skip it.
        this.first_play = PlayerPrefs.GetInt("first_play");
        if (this.first_play == 0)
        {
            PlayerPrefs.SetInt("first_play", 1);
            // Plays the slide forward at speed 1 to bring it in. The close handler in Update plays
            // the same clip backwards.
            GameObject.Find("tut_slide").animation["tutslide"].speed = 1;
            GameObject.Find("tut_slide").animation.Play();
            // The main menu is hidden while the tutorial slide covers the screen. The tutorial
            // close handler in Update scales it back.
            GameObject.Find("mm").transform.localScale = Vector3.zero;
        }
        this.gc = GameObject.Find("music_player");
        the_play_button = GameObject.Find("levels");
        // Time.timeScale is global and carries across scene loads, so it is set back to 1 here
        // before any animation runs.
        Time.timeScale = 1;
        // Each saved tilt value moves one step ahead, so tilt_state names what the next tap will
        // apply. For example, a saved 40 becomes 70 here. A missing key gives 0, which no branch
        // changes.
        tilt_state = PlayerPrefs.GetInt("tilt_factor");
        lng_state = PlayerPrefs.GetInt("language");
        if (tilt_state == 20)
            tilt_state = 40;
        else if (tilt_state == 40)
            tilt_state = 70;
        else if (tilt_state == 70)
            tilt_state = 20;
        // The language moves one step ahead in the same way as tilt. A saved 0, or a missing key,
        // becomes 1, so the first tap runs turkish. Start sets no material on lng_obj.
        if (lng_state == 0)
            lng_state = 1;
        else if (lng_state == 1)
            lng_state = 2;
        else if (lng_state == 2)
            lng_state = 0;
        print("current language is" + PlayerPrefs.GetInt("language"));
        print("current tilt is" + PlayerPrefs.GetInt("tilt_factor"));
        // Materials are chosen by the advanced value, so each one shows the saved factor: 20 shows
        // t70, 40 shows t20 and 70 shows t40. With 0, the tilt object's material is not changed
        // here.
        if (tilt_state == 20)
            tilt_obj.renderer.material = t70;
        if (tilt_state == 40)
            tilt_obj.renderer.material = t20;
        if (tilt_state == 70)
            tilt_obj.renderer.material = t40;
        // Only 0 and 1 are handled. With no saved key GetInt returns 0, so sound effects start
        // muted and se_state as read above agrees.
        if (PlayerPrefs.GetInt("se_state") == 0)
        {
            GameObject.Find("se_state").renderer.material = sestate_red;
            music.vol = 0;
            Debug.Log("se state = 0");
        }
        if (PlayerPrefs.GetInt("se_state") == 1)
        {
            GameObject.Find("se_state").renderer.material = sestate_bw;
            music.vol = 1;
            Debug.Log("se state = 1");
        }
        // When the saved openshop key is 1, the menu opens on the shop panel with the main menu
        // hidden. This also happens on a first run, where the tutorial has hidden the menu as
        // well.
        if (PlayerPrefs.GetInt("openshop") == 1)
        {
            this.openshop = 1;
            Debug.Log("openshop");
        }
        if (RuntimeServices.EqualityOperator(this.openshop, 1))
        {
            GameObject.Find("shop").transform.localScale = new Vector3(4.5f, 1.5f, 4.5f);
            GameObject.Find("mm").transform.localScale = Vector3.zero;
            Debug.Log("perform_openshop");
        }
    }

    /// <summary>
    /// Each toggle coroutine waits before it applies anything. Update's paired checks depend on
    /// this delay. mute saves state 0, sets music.vol to 0 and shows state_obj's renderer as the
    /// muted marker.
    /// </summary>
    public virtual IEnumerator mute()
    {
        yield return new WaitForSeconds(0.05f);
        PlayerPrefs.SetInt("state", 0);
        music.vol = 0;
        state_obj.renderer.enabled = true;
        state = 0;
    }

    /// <summary>
    /// Reverse of mute: after 0.05 s it saves state 1, sets music.vol to 1 and hides the state_obj
    /// marker.
    /// </summary>
    public virtual IEnumerator unmute()
    {
        yield return new WaitForSeconds(0.05f);
        PlayerPrefs.SetInt("state", 1);
        music.vol = 1;
        state_obj.renderer.enabled = false;
        state = 1;
    }

    /// <summary>
    /// Writes the same static music.vol as mute and unmute. Whichever toggle ran last decides the
    /// volume. The red material matches what Start shows for a saved 0.
    /// </summary>
    public virtual IEnumerator se_mute()
    {
        yield return new WaitForSeconds(0.05f);
        music.vol = 0;
        PlayerPrefs.SetInt("se_state", 0);
        Debug.Log(PlayerPrefs.GetInt("se_state"));
        GameObject.Find("se_state").renderer.material = sestate_red;
        se_state = 0;
    }

    /// <summary>
    /// Reverse of se_mute: it saves se_state 1, sets music.vol to 1 and shows the sestate_bw
    /// material.
    /// </summary>
    public virtual IEnumerator se_unmute()
    {
        yield return new WaitForSeconds(0.05f);
        music.vol = 1;
        PlayerPrefs.SetInt("se_state", 1);
        Debug.Log(PlayerPrefs.GetInt("se_state"));
        GameObject.Find("se_state").renderer.material = sestate_bw;
        se_state = 1;
    }

    /// <summary>
    /// Each tilt coroutine saves its factor after 0.1 s, shows the matching material and sets
    /// tilt_state to the next step in the cycle. tilt20 sets 40, tilt40 sets 70 and tilt70 sets 20.
    /// </summary>
    public virtual IEnumerator tilt40()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("tilt_factor", 40);
        tilt_obj.renderer.material = t40;
        tilt_state = 70;
    }

    /// <summary>
    /// Saving 70 wraps the cycle: tilt_state becomes 20, so the next tap saves 20.
    /// </summary>
    public virtual IEnumerator tilt70()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("tilt_factor", 70);
        tilt_obj.renderer.material = t70;
        tilt_state = 20;
    }

    public virtual IEnumerator tilt20()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("tilt_factor", 20);
        tilt_obj.renderer.material = t20;
        tilt_state = 40;
    }

    /// <summary>
    /// The language coroutines follow the tilt ones. Each saves code 0, 1 or 2 after 0.1 s, sets
    /// lng_obj's material and points lng_state at the next code.
    /// </summary>
    public virtual IEnumerator english()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("language", 0);
        lng_obj.renderer.material = mat_e;
        lng_state = 1;
    }

    public virtual IEnumerator turkish()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("language", 1);
        lng_obj.renderer.material = mat_t;
        lng_state = 2;
    }

    /// <summary>
    /// Saving 2 wraps the cycle: lng_state goes back to 0, so the next tap runs english.
    /// </summary>
    public virtual IEnumerator arabic()
    {
        yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("language", 2);
        lng_obj.renderer.material = mat_a;
        lng_state = 0;
    }

    public virtual bool CanMakePayments() { return true; }
    public virtual void MakePayments(object inappid) { }
    public virtual void PurchaseFailed() { }
    public virtual void PurchaseCancel() { }
    public virtual void PurchaseSuccessful() { }

    /// <summary>
    /// Buys the world picked by the last lock tap, taking Planet_Name and Planet_Price from that
    /// handler, so a lock tap must come first. The check reads buying.static_gcoins. The price is
    /// taken off both that field and the saved cash key. Example: 16000 coins and GARAGESTI at
    /// 15000 leave 1000 in static_gcoins and lower cash by 15000.
    /// </summary>
    public virtual void um_b2()
    {
        // Set before the coin check, so it is 1 even when the coins fall short.
        music.levels_is_pressed = 1;
        if (buying.static_gcoins >= Planet_Price)
        {
            Debug.Log("did_buy!!!!");
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - Planet_Price);
            buying.static_gcoins -= Planet_Price;
            // With its collider off, the buy button can't be hit by the raycast in Update until a
            // lock tap turns it back on.
            GameObject.Find("um_b2").collider.enabled = false;
            GameObject.Find("um_b2").renderer.enabled = false;
            // Puts Unlock_txt_03 back at z -1.6 and hides Unlock_txt_04, the same layout a lock
            // handler uses when there are enough coins.
            Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
            txt3_pos.z = -1.6f;
            GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
            GameObject.Find("Unlock_txt_04").renderer.enabled = false;
            // Each world clears its own lock object and saves an L_* flag of 1. The lock tap
            // handlers in Update check that flag, so an unlocked world no longer opens the
            // buy popup.
            if (Planet_Name == "JEANZITUR" && GameObject.Find("lock_C2"))
            {
                GameObject.Find("lock_C2").active = false;
                PlayerPrefs.SetInt("L_C2", 1);
            }
            // Besides clearing the lock, GARAGESTI and the other named worlds swap their icon and
            // title to the bw and text materials. The L_* flag is saved only if the lock object is
            // found, which GameObject.Find does only while it is active.
            if (Planet_Name == "GARAGESTI")
            {
                GameObject.Find("garage_icon").renderer.material = this.bwgarage;
                GameObject.Find("garage_title").renderer.material = this.textgarage;
                if (GameObject.Find("lock_G1"))
                {
                    GameObject.Find("lock_G1").active = false;
                    PlayerPrefs.SetInt("L_G1", 1);
                }
            }
            if (Planet_Name == "MUSIKORD")
            {
                GameObject.Find("music_icon").renderer.material = this.bwmusic;
                GameObject.Find("music_title").renderer.material = this.textmusic;
                if (GameObject.Find("lock_N1"))
                {
                    GameObject.Find("lock_N1").active = false;
                    PlayerPrefs.SetInt("L_N1", 1);
                }
            }
            // WOODINTON clears nine locks, W2 to W10, each checked and flagged on its own. A lock
            // that is already inactive is skipped without writing its flag.
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W2"))
            {
                GameObject.Find("lock_W2").active = false;
                PlayerPrefs.SetInt("L_W2", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W3"))
            {
                GameObject.Find("lock_W3").active = false;
                PlayerPrefs.SetInt("L_W3", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W4"))
            {
                GameObject.Find("lock_W4").active = false;
                PlayerPrefs.SetInt("L_W4", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W5"))
            {
                GameObject.Find("lock_W5").active = false;
                PlayerPrefs.SetInt("L_W5", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W6"))
            {
                GameObject.Find("lock_W6").active = false;
                PlayerPrefs.SetInt("L_W6", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W7"))
            {
                GameObject.Find("lock_W7").active = false;
                PlayerPrefs.SetInt("L_W7", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W8"))
            {
                GameObject.Find("lock_W8").active = false;
                PlayerPrefs.SetInt("L_W8", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W9"))
            {
                GameObject.Find("lock_W9").active = false;
                PlayerPrefs.SetInt("L_W9", 1);
            }
            if (Planet_Name == "WOODINTON" && GameObject.Find("lock_W10"))
            {
                GameObject.Find("lock_W10").active = false;
                PlayerPrefs.SetInt("L_W10", 1);
            }
            if (Planet_Name == "CANDIPTUNE")
            {
                GameObject.Find("candy_icon").renderer.material = this.bwcandy;
                GameObject.Find("candy_title").renderer.material = this.textcandy;
                if (GameObject.Find("lock_Y1"))
                {
                    GameObject.Find("lock_Y1").active = false;
                    PlayerPrefs.SetInt("L_Y1", 1);
                }
            }
        }
    }

    /// <summary>
    /// Per-frame input handling: back key, coin label, one raycast from the touch, then tap dispatch
    /// by the name or tag of the hit object. A touch's phase lasts one frame, so each tap is
    /// handled once, whatever the number of physics steps in that frame.
    /// </summary>
    public virtual void Update()
    {
        // Unity reports the Android back button as Escape, so it quits the app from this menu.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
        ((TextMesh)unlock_txt_3.GetComponent(typeof(TextMesh))).text = "You have " + buying.inctot + " Coins.";
        // With no touch these keep their default values: zero deltaPosition, and phase Began, the
        // enum's zero value. So neither the scroll steps nor the Ended handlers act.
        Touch touch = default(Touch);
        Ray ray = default(Ray);
        // With several touches the last one wins, because each pass overwrites touch and ray.
        for (int i = 0; i < Input.touchCount; i += 1)
        {
            touch = Input.GetTouch(i);
            ray = Camera.main.ScreenPointToRay(touch.position);
        }
        // The hit must lie within 80 units of the camera along the ray.
        if (Physics.Raycast(ray, out hit, 80))
        {
            // Scrolling counts only swipes moving more than 10 pixels in one frame. The shop shelf
            // moves 0.66 per frame and the trophy shelf 1. Example: a 12 px upward drag adds 0.66
            // to shopscroll and 1 to trophyscroll.
            if (music.ne == 0)
            {
                if (!(touch.deltaPosition.y <= 10))
                    shopscroll += 0.66f;
                if (!(touch.deltaPosition.y >= -10))
                    shopscroll -= 0.66f;
                if (!(touch.deltaPosition.y <= 10))
                    trophyscroll += 1;
                if (!(touch.deltaPosition.y >= -10))
                    trophyscroll -= 1;
            }
            // Taps count on release, so a swipe that ends over a button also triggers it.
            if (touch.phase == TouchPhase.Ended)
            {
                if (hit.transform.name == "ok_tut" || hit.transform.name == "tut_slide")
                {
                    // normalizedTime 1 with speed -1 plays the clip backwards from its last frame,
                    // so the tutorial slides out the way it came in.
                    GameObject.Find("tut_slide").animation["tutslide"].normalizedTime = 1;
                    GameObject.Find("tut_slide").animation["tutslide"].speed = -1;
                    GameObject.Find("tut_slide").animation.Play();
                    GameObject.Find("ok_tut").renderer.enabled = false;
                    GameObject.Find("ok_tut").collider.enabled = false;
                    if (music.vol == 1)
                        cam.audio.Play();
                    // Main menu size depends on the height/width ratio, and later checks override
                    // earlier ones. Example: 1920x1080 gives 1.78, which is above 1.7, so the last
                    // branch applies, as does exactly 1.7. A ratio of 1.6 uses the first branch,
                    // and 1.48 meets both the first and second, so the second wins. The same block
                    // repeats in the info and trophy close handlers, so keep all three in step.
                    if (!(hh / ww <= 1.45f) && !(hh / ww >= 1.7f))
                        menuslideobj.transform.localScale = new Vector3(5.4f, 0.55f, 8);
                    // A ratio at or below 1.45, such as 1.33, passes only this check.
                    if (!(hh / ww >= 1.5f))
                        menuslideobj.transform.localScale = new Vector3(4.8f, 0.65f, 8);
                    if (!(hh / ww < 1.7f))
                        menuslideobj.transform.localScale = new Vector3(5.4f, 0.55f, 6.9f);
                }
                // Undoes info_button: it turns se_state and facebook3 back on, hides the info text
                // and panel, and enables the play button's collider again.
                if (hit.transform.name == "ok_info")
                {
                    GameObject.Find("se_state").renderer.enabled = true;
                    GameObject.Find("se_state").collider.enabled = true;
                    GameObject.Find("facebook3").renderer.enabled = true;
                    GameObject.Find("facebook3").collider.enabled = true;
                    GameObject.Find("info_text_dy").transform.localScale = Vector3.zero;
                    if (music.vol == 1)
                        cam.audio.Play();
                    info.transform.localScale = new Vector3(0.0001f, 0.0001f, 0.0001f);
                    the_play_button.collider.enabled = true;
                    if (!(hh / ww <= 1.45f) && !(hh / ww >= 1.7f))
                        menuslideobj.transform.localScale = new Vector3(5.4f, 0.55f, 8);
                    if (!(hh / ww >= 1.5f))
                        menuslideobj.transform.localScale = new Vector3(4.8f, 0.65f, 8);
                    if (!(hh / ww < 1.7f))
                        menuslideobj.transform.localScale = new Vector3(5.4f, 0.55f, 6.9f);
                }
                // Hides the unlock popup by zero scale and shows the ne_message panel in its
                // place.
                if (hit.transform.name == "b__levels_more_coins")
                {
                    GameObject.Find("unlock_message").transform.localScale = new Vector3(0, 0, 0);
                    GameObject.Find("ne_message").transform.localScale = new Vector3(2.5f, 0.5f, 1.83f);
                    music.levels_is_pressed = 1;
                }
                if (hit.transform.name == "fblogin")
                {
                    // Every release over fblogin adds 100 to the saved cash key.
                    PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 100);
                    // SendMessage runs the receiver before it returns, so tempGCoin is read after
                    // GetSecureGoldenCoin has run. If that key is absent, GetInt returns 0 and
                    // static_gcoins becomes 0. The key is deleted after reading.
                    GameObject.Find("ppmanager").SendMessage("GetSecureGoldenCoin");
                    buying.static_gcoins = PlayerPrefs.GetInt("tempGCoin");
                    PlayerPrefs.DeleteKey("tempGCoin");
                }
                // Closes the trophy panel by near-zero scale, turns the play button's collider
                // back on and restores the main menu scale.
                if (hit.transform.name == "ok_trophies")
                {
                    if (music.vol == 1)
                        cam.audio.Play();
                    GameObject.Find("trophies").transform.localScale = new Vector3(0.0001f, 0.0001f, 0.0001f);
                    the_play_button.collider.enabled = true;
                    if (!(hh / ww <= 1.45f) && !(hh / ww >= 1.7f))
                        menuslideobj.transform.localScale = new Vector3(5.4f, 0.55f, 8);
                    if (!(hh / ww >= 1.5f))
                        menuslideobj.transform.localScale = new Vector3(4.8f, 0.65f, 8);
                    if (!(hh / ww < 1.7f))
                        menuslideobj.transform.localScale = new Vector3(5.4f, 0.55f, 6.9f);
                }
                if (hit.transform.name == "show_achievments")
                {
                    Debug.Log("achievments!!!!!!!!");
                }
                // Tapping either the ok button or the box itself closes the message.
                if (hit.transform.name == "ok" || hit.transform.name == "message_box")
                {
                    read_message = 1;
                    if (music.vol == 1)
                        cam.audio.Play();
                    Object.Destroy(this.message);
                }
                // se_state and facebook3 are hidden and their colliders turned off so taps over
                // the info panel can't reach them.
                if (hit.transform.name == "info_button")
                {
                    GameObject.Find("se_state").renderer.enabled = false;
                    GameObject.Find("se_state").collider.enabled = false;
                    GameObject.Find("facebook3").renderer.enabled = false;
                    GameObject.Find("facebook3").collider.enabled = false;
                    info.transform.localScale = new Vector3(4, 1.8f, 2.5f);
                    GameObject.Find("info_text_dy").transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                    if (music.vol == 1)
                        cam.audio.Play();
                    GameObject.Find("mm").transform.localScale = Vector3.zero;
                    Debug.Log("info_button");
                }
                // Plays the tutorial slide forward again and turns the ok_tut button back on,
                // which the close handler had turned off.
                if (hit.transform.name == "tutorial" && touch.phase == TouchPhase.Ended)
                {
                    GameObject.Find("tut_slide").animation["tutslide"].speed = 1;
                    GameObject.Find("tut_slide").animation.Play();
                    GameObject.Find("ok_tut").renderer.enabled = true;
                    GameObject.Find("ok_tut").collider.enabled = true;
                    if (music.vol == 1)
                        cam.audio.Play();
                }
                // The two checks for each toggle read a state field that the coroutine changes
                // only after its delay. The second check in the same frame therefore sees the old
                // value, and only one branch runs per tap.
                if (hit.transform.name == "audio_state" && this.state == 1)
                {
                    StartCoroutine("mute");
                }
                if (hit.transform.name == "audio_state" && this.state == 0)
                {
                    StartCoroutine("unmute");
                }
                if (hit.transform.name == "se_state" && this.se_state == 1)
                {
                    StartCoroutine("se_mute");
                }
                if (hit.transform.name == "se_state" && this.se_state == 0)
                {
                    StartCoroutine("se_unmute");
                }
                // Example: a saved 40 gives tilt_state 70 at Start, so the tap runs tilt70, which
                // saves 70 and sets tilt_state to 20.
                if (hit.transform.name == "tilt_state" && this.tilt_state == 20)
                {
                    StartCoroutine("tilt20");
                }
                if (hit.transform.name == "tilt_state" && this.tilt_state == 40)
                {
                    StartCoroutine("tilt40");
                }
                if (hit.transform.name == "tilt_state" && this.tilt_state == 70)
                {
                    StartCoroutine("tilt70");
                }
                if (hit.transform.name == "lng_state" && this.lng_state == 0)
                {
                    StartCoroutine("english");
                }
                if (hit.transform.name == "lng_state" && this.lng_state == 1)
                {
                    StartCoroutine("turkish");
                }
                if (hit.transform.name == "lng_state" && this.lng_state == 2)
                {
                    StartCoroutine("arabic");
                }
                // Opens the options panel at the same scale as the info panel and hides the main
                // menu.
                if (hit.transform.name == "opti_button")
                {
                    opti.transform.localScale = new Vector3(4, 1.8f, 2.5f);
                    if (music.vol == 1)
                        cam.audio.Play();
                    GameObject.Find("mm").transform.localScale = Vector3.zero;
                }
                if (hit.transform.name == "um_b2")
                {
                    StartCoroutine("um_b2");
                }
                // Opens the trophy panel at the shop panel's scale (4.5, 1.5, 4.5) after hiding
                // facebook3 and se_state.
                if (hit.transform.name == "trophy_button")
                {
                    GameObject.Find("facebook3").renderer.enabled = false;
                    GameObject.Find("facebook3").collider.enabled = false;
                    GameObject.Find("se_state").renderer.enabled = false;
                    GameObject.Find("se_state").collider.enabled = false;
                    GameObject.Find("se_state").renderer.enabled = false;
                    GameObject.Find("facebook3").renderer.enabled = false;
                    GameObject.Find("trophies").transform.localScale = new Vector3(4.5f, 1.5f, 4.5f);
                    if (music.vol == 1)
                        cam.audio.Play();
                    GameObject.Find("mm").transform.localScale = Vector3.zero;
                }
                // Plays camera2 forward at speed 1.01 and sets levels_is_pressed to 1. The arrow
                // handler plays the same clip backwards.
                if (hit.transform.name == "levels")
                {
                    music.levels_is_pressed = 1;
                    Debug.Log("levels_state_" + music.levels_is_pressed);
                    cam.animation["camera2"].speed = 1.01f;
                    cam.animation.Play("camera2");
                    if (music.vol == 1)
                        cam.audio.Play();
                }
                // Lock taps are matched by tag, not by name, and only while the world's L_* key is
                // 0. A missing key reads 0, so a world counts as locked until um_b2 saves 1. The
                // handler clears levels_is_pressed and re-enables the buy button.
                if (hit.transform.tag == "lock_candy" && PlayerPrefs.GetInt("L_Y1") == 0)
                {
                    music.levels_is_pressed = 0;
                    GameObject.Find("um_b2").collider.enabled = true;
                    Planet_Name = "CANDIPTUNE";
                    // The popup text is written separately, so a price change here also needs the
                    // matching "5,000 coins?" text changed.
                    Planet_Price = 5000;
                    Vector3 txt1_pos = GameObject.Find("Unlock_txt_01").transform.localPosition;
                    txt1_pos.x = -2.7f;
                    GameObject.Find("Unlock_txt_01").transform.localPosition = txt1_pos;
                    Vector3 txt2_pos = GameObject.Find("Unlock_txt_02").transform.localPosition;
                    txt2_pos.x = -2.7f;
                    GameObject.Find("Unlock_txt_02").transform.localPosition = txt2_pos;
                    ((TextMesh)GameObject.Find("Unlock_txt_01").GetComponent(typeof(TextMesh))).text = "Unlock CANDIPTUNE for";
                    ((TextMesh)GameObject.Find("Unlock_txt_02").GetComponent(typeof(TextMesh))).text = "5,000 coins?";
                    GameObject.Find("unlock_message").transform.localScale = new Vector3(3, 0.45f, 1.9f);
                    // The two coin checks are complements, so exactly one runs. Example: 3000
                    // coins against 5000 hides BUYTEXT, enables the more-coins button, moves
                    // Unlock_txt_03 to z -0.5 and shows Unlock_txt_04.
                    if (buying.static_gcoins < Planet_Price)
                    {
                        GameObject.Find("BUYTEXT").renderer.enabled = false;
                        GameObject.Find("BUYTEXT").collider.enabled = false;
                        GameObject.Find("b__levels_more_coins").collider.enabled = true;
                        Debug.Log("quick_check !");
                        Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
                        txt3_pos.z = -0.5f;
                        GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
                        GameObject.Find("Unlock_txt_04").renderer.enabled = true;
                    }
                    // With enough coins the popup takes the same layout um_b2 leaves after a
                    // purchase: BUYTEXT shown, more-coins collider off, Unlock_txt_03 at z -1.6.
                    if (buying.static_gcoins >= Planet_Price)
                    {
                        GameObject.Find("BUYTEXT").renderer.enabled = true;
                        GameObject.Find("BUYTEXT").collider.enabled = true;
                        GameObject.Find("b__levels_more_coins").collider.enabled = false;
                        Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
                        txt3_pos.z = -1.6f;
                        GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
                        GameObject.Find("Unlock_txt_04").renderer.enabled = false;
                    }
                }
                // Same flow as the candy lock, at 15000 coins and with both text lines moved to x
                // -2.23.
                if (hit.transform.tag == "lock_garage" && PlayerPrefs.GetInt("L_G1") == 0)
                {
                    music.levels_is_pressed = 0;
                    GameObject.Find("um_b2").collider.enabled = true;
                    Planet_Name = "GARAGESTI";
                    Planet_Price = 15000;
                    Vector3 txt1_pos = GameObject.Find("Unlock_txt_01").transform.localPosition;
                    txt1_pos.x = -2.23f;
                    GameObject.Find("Unlock_txt_01").transform.localPosition = txt1_pos;
                    Vector3 txt2_pos = GameObject.Find("Unlock_txt_02").transform.localPosition;
                    txt2_pos.x = -2.23f;
                    GameObject.Find("Unlock_txt_02").transform.localPosition = txt2_pos;
                    ((TextMesh)GameObject.Find("Unlock_txt_01").GetComponent(typeof(TextMesh))).text = "Unlock GARAGESTI for";
                    ((TextMesh)GameObject.Find("Unlock_txt_02").GetComponent(typeof(TextMesh))).text = "15,000 coins?";
                    GameObject.Find("unlock_message").transform.localScale = new Vector3(3, 0.45f, 1.9f);
                    if (buying.static_gcoins < Planet_Price)
                    {
                        GameObject.Find("BUYTEXT").renderer.enabled = false;
                        GameObject.Find("BUYTEXT").collider.enabled = false;
                        Debug.Log(" < _$_$_$_" + buying.static_gcoins);
                        GameObject.Find("b__levels_more_coins").collider.enabled = true;
                        Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
                        txt3_pos.z = -0.5f;
                        GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
                        GameObject.Find("Unlock_txt_04").renderer.enabled = true;
                    }
                    if (buying.static_gcoins >= Planet_Price)
                    {
                        GameObject.Find("BUYTEXT").renderer.enabled = true;
                        GameObject.Find("BUYTEXT").collider.enabled = true;
                        Debug.Log(" > _$_$_$_" + buying.static_gcoins);
                        GameObject.Find("b__levels_more_coins").collider.enabled = false;
                        Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
                        txt3_pos.z = -1.6f;
                        GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
                        GameObject.Find("Unlock_txt_04").renderer.enabled = false;
                    }
                }
                // Same flow as the garage lock, at 20000 coins, under the L_N1 flag.
                if (hit.transform.tag == "lock_music" && PlayerPrefs.GetInt("L_N1") == 0)
                {
                    music.levels_is_pressed = 0;
                    GameObject.Find("um_b2").collider.enabled = true;
                    Planet_Name = "MUSIKORD";
                    Planet_Price = 20000;
                    Vector3 txt1_pos = GameObject.Find("Unlock_txt_01").transform.localPosition;
                    txt1_pos.x = -2.23f;
                    GameObject.Find("Unlock_txt_01").transform.localPosition = txt1_pos;
                    Vector3 txt2_pos = GameObject.Find("Unlock_txt_02").transform.localPosition;
                    txt2_pos.x = -2.23f;
                    GameObject.Find("Unlock_txt_02").transform.localPosition = txt2_pos;
                    ((TextMesh)GameObject.Find("Unlock_txt_01").GetComponent(typeof(TextMesh))).text = "Unlock MUSIKORD for";
                    ((TextMesh)GameObject.Find("Unlock_txt_02").GetComponent(typeof(TextMesh))).text = "20,000 coins?";
                    GameObject.Find("unlock_message").transform.localScale = new Vector3(3, 0.45f, 1.9f);
                    if (buying.static_gcoins < Planet_Price)
                    {
                        GameObject.Find("BUYTEXT").renderer.enabled = false;
                        GameObject.Find("BUYTEXT").collider.enabled = false;
                        Debug.Log(" < _$_$_$_" + buying.static_gcoins);
                        GameObject.Find("b__levels_more_coins").collider.enabled = true;
                        Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
                        txt3_pos.z = -0.5f;
                        GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
                        GameObject.Find("Unlock_txt_04").renderer.enabled = true;
                    }
                    if (buying.static_gcoins >= Planet_Price)
                    {
                        GameObject.Find("BUYTEXT").renderer.enabled = true;
                        GameObject.Find("BUYTEXT").collider.enabled = true;
                        Debug.Log(" > _$_$_$_" + buying.static_gcoins);
                        GameObject.Find("b__levels_more_coins").collider.enabled = false;
                        Vector3 txt3_pos = GameObject.Find("Unlock_txt_03").transform.localPosition;
                        txt3_pos.z = -1.6f;
                        GameObject.Find("Unlock_txt_03").transform.localPosition = txt3_pos;
                        GameObject.Find("Unlock_txt_04").renderer.enabled = false;
                    }
                }
                // Ignored until more than one second has passed since the level loaded. It plays
                // camera2 backwards from its end, undoing the levels tap, and sets
                // levels_is_pressed back to 0.
                if (hit.transform.name == "arrow" && !(Time.timeSinceLevelLoad <= 1))
                {
                    music.levels_is_pressed = 0;
                    Debug.Log("levels_state_" + music.levels_is_pressed);
                    cam.animation["camera2"].normalizedTime = 1;
                    cam.animation["camera2"].speed = -1;
                    cam.animation.Play();
                    if (music.vol == 1)
                        cam.audio.Play();
                }
            }
        }
    }

    public virtual void Main() { }
}
