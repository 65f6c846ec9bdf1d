/*
 * Shows which of twelve trophies the player has earned. Start reads keys tr01 to tr12 from
 * PlayerPrefs and swaps the matching tr object's material for its trophy material when the stored
 * value is exactly 1. Any other value leaves the material set in the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class shop_handling : MonoBehaviour {
    public float startTime;
    public Vector2 startPos;
    public float minSwipeDist;
    [NonSerialized]
    public static int page;
    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
    public GameObject item4;
    public GameObject item5;
    public GameObject item6;
    public GameObject item7;
    public GameObject item8;
    public GameObject item9;
    public GameObject item10;
    public GameObject item11;
    public GameObject item12;
    public GameObject tr1;
    public GameObject tr2;
    public GameObject tr3;
    public GameObject tr4;
    public GameObject tr5;
    public GameObject tr6;
    public GameObject tr7;
    public GameObject tr8;
    public GameObject tr9;
    public GameObject tr10;
    public GameObject tr11;
    public GameObject tr12;
    /// <summary>
    /// Copies of the stored flags, filled in Start; 1 marks an earned trophy.
    /// </summary>
    public int trophy01;
    public int trophy02;
    public int trophy03;
    public int trophy04;
    public int trophy05;
    public int trophy06;
    public int trophy07;
    public int trophy08;
    public int trophy09;
    public int trophy10;
    public int trophy11;
    public int trophy12;
    /// <summary>
    /// Earned-look materials, paired by number with tr1 to tr12.
    /// </summary>
    public Material trm01;
    public Material trm02;
    public Material trm03;
    public Material trm04;
    public Material trm05;
    public Material trm06;
    public Material trm07;
    public Material trm08;
    public Material trm09;
    public Material trm10;
    public Material trm11;
    public Material trm12;
    public Material on;
    public Material off;
    public RaycastHit hit;
    public AudioClip sound1;
    public int shop_step;
    public int trophy_step;
    public Vector3 pos1;
    public Vector3 pos2;
    public Vector3 pos3;
    public Vector3 pos4;
    /// <summary>
    /// Values saved in the inspector replace these constructor defaults on serialized instances.
    /// </summary>
    public shop_handling() {
        shop_step = 1;
        trophy_step = 1;
        // Four fixed points at x ±1.8: the upper pair at y 2 and z -0.18, the lower pair at y -1.5
        // and z 0.25.
        pos1 = new Vector3(-1.8f, 2, -0.18f);
        pos2 = new Vector3(1.8f, 2, -0.18f);
        pos3 = new Vector3(-1.8f, -1.5f, 0.25f);
        pos4 = new Vector3(1.8f, -1.5f, 0.25f);
    }
    public virtual void Start() {
        // GetInt returns 0 for a key that was never saved, so on a fresh install every trophy
        // shows as unearned.
        trophy01 = PlayerPrefs.GetInt("tr01");
        trophy02 = PlayerPrefs.GetInt("tr02");
        trophy03 = PlayerPrefs.GetInt("tr03");
        trophy04 = PlayerPrefs.GetInt("tr04");
        trophy05 = PlayerPrefs.GetInt("tr05");
        trophy06 = PlayerPrefs.GetInt("tr06");
        trophy07 = PlayerPrefs.GetInt("tr07");
        trophy08 = PlayerPrefs.GetInt("tr08");
        trophy09 = PlayerPrefs.GetInt("tr09");
        trophy10 = PlayerPrefs.GetInt("tr10");
        trophy11 = PlayerPrefs.GetInt("tr11");
        trophy12 = PlayerPrefs.GetInt("tr12");
        // Only an exact 1 counts; a stored 2 leaves the scene's material in place.
        if (trophy01 == 1) tr1.renderer.material = trm01;
        if (trophy02 == 1) tr2.renderer.material = trm02;
        if (trophy03 == 1) tr3.renderer.material = trm03;
        if (trophy04 == 1) tr4.renderer.material = trm04;
        if (trophy05 == 1) tr5.renderer.material = trm05;
        if (trophy06 == 1) tr6.renderer.material = trm06;
        if (trophy07 == 1) tr7.renderer.material = trm07;
        if (trophy08 == 1) tr8.renderer.material = trm08;
        if (trophy09 == 1) tr9.renderer.material = trm09;
        if (trophy10 == 1) tr10.renderer.material = trm10;
        if (trophy11 == 1) tr11.renderer.material = trm11;
        if (trophy12 == 1) tr12.renderer.material = trm12;
    }
}
