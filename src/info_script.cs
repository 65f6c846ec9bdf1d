/*
 * Drives a menu screen. Start finds the shelves, scroll bars and labels by name; each physics step
 * then clamps the shop and trophy scroll values, places both shelves and their bars from them, and
 * turns vertical swipes into scroll steps. A touch that ends on ok_tut, ok_info or ok_trophies
 * closes that panel, plays the click sound when music.vol is 1 and rescales the menu to the
 * screen's aspect ratio.
 */
using UnityEngine;

[System.Serializable]
public class info_script : MonoBehaviour
{
    public  RaycastHit hit;
    public  GameObject info;
    public  GameObject cam;
    public  float ScreenHeight;
    public  float ScreenWidth;
    public  GameObject the_play_button;
    public  GameObject menuslideobj;
    public  GameObject ok_shop_obj;
    public  GameObject loading_screen;
    public  GameObject shelf_shop;
    public  float shopscroll;
    public  float trophyscroll;
    public  GameObject shelf_trophy;
    public  GameObject barshop;
    public  GameObject bartrophy;
    public  GameObject stxt1;
    public  GameObject stxt2;
    public  GameObject price1;
    public  GameObject price2;
    // Use this for initialization
    public info_script ()
    {
    }

    public virtual void  Start ()
    {
        print ("ooooooo " + this.name);
        stxt1 = GameObject.Find ("shelf_txt_1");
        stxt2 = GameObject.Find ("shelf_txt_2");
        price1 = GameObject.Find ("price_1");
        price2 = GameObject.Find ("price_2");
        barshop = GameObject.Find ("barshop");
        bartrophy = GameObject.Find ("bartrophy");
        shelf_shop = GameObject.Find ("shelf_shop");
        shelf_trophy = GameObject.Find ("shelf_trophies");
        // The screen size is read only once, here, so a rotation or resize after Start leaves the
        // ratio checks below on the old values.
        ScreenHeight = Screen.height;
        ScreenWidth = Screen.width;
        menuslideobj = GameObject.Find ("mm");
        // A scale of 0.0001 keeps info in the scene but too small to see; the ok_info branch
        // applies the same scale.
        info.transform.localScale = new Vector3 (0.0001f, 0.0001f, 0.0001f);
        the_play_button = GameObject.Find ("levels");
        ok_shop_obj = GameObject.Find ("shop");
    }

    public virtual void  FixedUpdate ()
    {
        // At exactly 0.2 neither test passes, so the first label and price keep their last state.
        if (shopscroll > .2f) {
            if (stxt1)
                stxt1.renderer.enabled = false;
            if (price1)
                price1.renderer.enabled = false;
        }
        if (shopscroll < .2f) {
            if (stxt1)
                stxt1.renderer.enabled = true;
            if (price1)
                price1.renderer.enabled = true;
        }
        // The second label and price hide once the shelf has scrolled past 3.
        if (shopscroll > 3.0f) {
            if (stxt2)
                stxt2.renderer.enabled = false;
            if (price2)
                price2.renderer.enabled = false;
        }
        if (shopscroll < 3.0f) {
            if (stxt2)
                stxt2.renderer.enabled = true;
            if (price2)
                price2.renderer.enabled = true;
        }
        // The shop value is held in -0.7..7.5 and the trophy value in -1..15.2 before the shelves
        // are moved, so the positions never leave these ranges.
        if (shopscroll > 7.5f)
            shopscroll = 7.5f;
        if (shopscroll < -.7f)
            shopscroll = -.7f;
        if (trophyscroll > 15.2f)
            trophyscroll = 15.2f;
        if (trophyscroll < -1)
            trophyscroll = -1;
        if (music.ne == 0) {
            Vector3 shopPosition = shelf_shop.transform.localPosition;
            shopPosition.z = shopscroll;
            shelf_shop.transform.localPosition = shopPosition;
            Vector3 trophyPosition = shelf_trophy.transform.localPosition;
            trophyPosition.z = trophyscroll;
            shelf_trophy.transform.localPosition = trophyPosition;
            Vector3 barShopPosition = barshop.transform.localPosition;
            // The bar maps the shop range to a height: -0.7 gives 0.16 and 7.5 gives about -0.147,
            // so a larger scroll value puts the bar lower.
            barShopPosition.y = 0.15f - 1 * (-0.01f + (shopscroll + 0.7f) * 0.4f / 10.7f);
            barshop.transform.localPosition = barShopPosition;
            Vector3 barTrophyPosition = bartrophy.transform.localPosition;
            // In the same way, -1 gives 0.3 and 15.2 gives -0.3 for the trophy bar.
            barTrophyPosition.y = -1 * (-0.3f + (trophyscroll + 1) * 0.6f / 16.2f);
            bartrophy.transform.localPosition = barTrophyPosition;
        }
        if (shopscroll > 7.5f)
            shopscroll = 7.5f;
        if (shopscroll < -6)
            shopscroll = -6;
        if (trophyscroll > 15.2f)
            trophyscroll = 15.2f;
        if (trophyscroll < -1)
            trophyscroll = -1;
        // The swipe steps below run after both clamps, so a value can pass a limit by one step
        // until the next call clamps it.
        int i = 0;
        Touch touch = default(Touch);
        Ray touch_ray = default(Ray);

        // Only the last touch is kept after the loop; with no touches, the ray and the touch keep
        // their default values.
        for (i = 0; i < Input.touchCount; i++) {
            touch = Input.GetTouch (i);
            touch_ray = Camera.main.ScreenPointToRay (touch.position);
        }
        // A swipe scrolls both shelves together, whichever collider within 800 units is hit. Each
        // physics step in which the finger moved more than 10 pixels adds 0.66 to the shop value
        // and 1 to the trophy value.
        if (Physics.Raycast (touch_ray, out hit, 800)) {
            if (music.ne == 0) {
                if (touch.deltaPosition.y > 10)
                    shopscroll += 0.66f;
                if (touch.deltaPosition.y < -10)
                    shopscroll -= 0.66f;
                if (touch.deltaPosition.y > 10)
                    trophyscroll += 1;
                if (touch.deltaPosition.y < -10)
                    trophyscroll -= 1;
            }
            if (touch.phase == TouchPhase.Ended) {
                if (hit.transform.name == "ok_tut" || hit.transform.name == "tut_slide") {
                    // Setting normalizedTime to 1 and speed to -1 plays tutslide backward, from
                    // its end to its start.
                    GameObject.Find ("tut_slide").animation ["tutslide"].normalizedTime = 1;
                    GameObject.Find ("tut_slide").animation ["tutslide"].speed = -1;
                    GameObject.Find ("tut_slide").animation.Play ();
                    GameObject.Find ("ok_tut").renderer.enabled = false;
                    GameObject.Find ("ok_tut").collider.enabled = false;
                    if (music.vol == 1)
                        cam.audio.Play ();
                    // At a ratio between 1.45 and 1.5 both of the first two lines match, and the
                    // later one wins. A 1920×1080 portrait screen (1.78) takes the third, as does
                    // exactly 1.7.
                    if (ScreenHeight / ScreenWidth > 1.45f && ScreenHeight / ScreenWidth < 1.7f) menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,8);
                    if ( ScreenHeight / ScreenWidth < 1.5f) menuslideobj.transform.localScale = new Vector3(4.8f,0.65f,8);
                    if ( ScreenHeight / ScreenWidth >= 1.7f) menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,6.9f);
                }
                // Closing info shrinks both info panels and turns the collider back on for the
                // object found as "levels".
                if (hit.transform.name == "ok_info") { 
                    GameObject.Find ("info_text_dy").transform.localScale = Vector3.zero;
                    if (music.vol == 1)
                        cam.audio.Play ();
                    info.transform.localScale = new Vector3 (0.0001f, 0.0001f, 0.0001f);
                    the_play_button.collider.enabled = true;
                    // Same aspect-ratio scaling as in the ok_tut branch.
                    if (ScreenHeight / ScreenWidth > 1.45f && ScreenHeight / ScreenWidth < 1.7f) menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,8);
                    if ( ScreenHeight / ScreenWidth < 1.5f) menuslideobj.transform.localScale = new Vector3(4.8f,0.65f,8);
                    if ( ScreenHeight / ScreenWidth >= 1.7f) menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,6.9f);
                }
                if (hit.transform.name == "ok_trophies") {
                    // Closing trophies makes se_state and facebook3 visible and clickable again
                    // before the trophies panel is shrunk.
                    GameObject.Find ("se_state").renderer.enabled = true;
                    GameObject.Find ("se_state").collider.enabled = true;
                    GameObject.Find ("facebook3").renderer.enabled = true;
                    GameObject.Find ("facebook3").collider.enabled = true;
                    if (music.vol == 1)
                        cam.audio.Play ();
                    GameObject.Find ("trophies").transform.localScale = new Vector3 (0.0001f, 0.0001f, 0.0001f);
                    the_play_button.collider.enabled = true;
                    if (ScreenHeight / ScreenWidth > 1.45f && ScreenHeight / ScreenWidth < 1.7f) menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,8);
                    if ( ScreenHeight / ScreenWidth < 1.5f) menuslideobj.transform.localScale = new Vector3(4.8f,0.65f,8);
                    if ( ScreenHeight / ScreenWidth >= 1.7f) menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,6.9f);
                }
            }
        }
    }
}
