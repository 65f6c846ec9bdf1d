/*
 * Runs a touch-driven shop screen where nine items are bought with coins, and where the menu, shop
 * and social panels are shown or hidden by scaling objects and toggling their renderers and
 * colliders. Start asks the ppmanager object for each item's sold state through PlayerPrefs and
 * marks bought items with a golden frame. Update raycasts the last touch on touch-down, remembers
 * the object it hit, and acts on that object's tag or name once every finger has lifted, unless a
 * fast drag cleared it first. Purchases check and lower the static balance in buying and the
 * stored cash key, then send a write message to ppmanager. State is also shared through static
 * fields of music and button_play.
 */
using System;
using UnityEngine;
[Serializable]
public class shopscroll  : MonoBehaviour
{
	/// <summary>
	/// Result of the last touch-down raycast; kept so a level button can load the scene named after
	/// the object it hit.
	/// </summary>
	public RaycastHit hit;
	public GameObject cam;
	public bool scrolling;
	/// <summary>
	/// Counts taps on the cheat object; only the tenth tap acts, and later taps just keep counting.
	/// </summary>
	public int cheat_counter = 0;
	/// <summary>
	/// Set to 1 once the coin grant has run, so the grant runs at most once for this instance.
	/// </summary>
	public int cheat_trigger = 0;
	public GameObject loading;
	public GameObject go;
	public GameObject gc;
	public int oktobuy = 0;
	/// <summary>
	/// Name and tag of the object hit on touch-down, or null when nothing is pending; a release
	/// acts on them only while the name is non-empty.
	/// </summary>
	public string touchedButtonname = null;
	public string touchedButtontag = null;
	public string Planet_Name;
	public GameObject shelf_shop;
		public GameObject the_play_button;
			public GameObject menuslideobj;
					public GameObject ok_shop_obj;
	public int tempcoins;
	/// <summary>
	/// Set to 1 after a successful purchase and to 0 after one refused for lack of coins.
	/// </summary>
	public int canbuy;
 
	/// <summary>
	/// Price and sold flag for each item: the price is set in Start, and sold is 1 once the item is
	/// bought and 0 otherwise.
	/// </summary>
	public int price1;
	public int sold_1;
 
	public int price2;
	public int sold_2;
 
	public int price3;
	public int sold_3;
 
	public int price4;
	public int sold_4;
 
	public int price5;
	public int sold_5;
	 
	public int price6;
	public int sold_6;
	 
	public int price7;
	public int sold_7;
	 
	public int price8;
	public int sold_8;
	 
	public int price9;
	public int sold_9;
 	 
	/// <summary>
	/// False until one second after the scene loads; touches are not raycast before then.
	/// </summary>
	public bool allow;
	
	public int openshop;
	/// <summary>
	/// Screen height and width read in Start; their ratio picks the menu scale when the shop
	/// closes.
	/// </summary>
	public float hh;
	public float ww;
	/// <summary>
	/// Holds the stored tempCanBuy value, read each time the shop opens; with 1, the b-1 and b0
	/// tags log.
	/// </summary>
	public int tempCanBuy;
	
	public Material golden_frame;
	
	/// <summary>
	/// Sets music.ne to 1 and shows the not-enough message. While ne is 1 the ok_shop button is
	/// ignored, and only ne_back resets it.
	/// </summary>
	public virtual void cantbuy()
	{
		music.ne = 1;
		GameObject.Find("ne_message").transform.localScale = new Vector3(2.5f,0.5f,1.83f);
	}
	
	
	
	public virtual void Start()
	{
		cam = GameObject.Find("Main Camera");
		menuslideobj = GameObject.Find("mm");
		ok_shop_obj = GameObject.Find("shop");
		hh = Screen.height;
		ww = Screen.width;
		
		// With music.to_grid at 0, the camera is placed at a fixed position with zero rotation.
		if(music.to_grid == 0)
		{
			GameObject.Find("Main Camera").transform.position = new Vector3(-60,92,-89.24f);
			Quaternion camRotation = GameObject.Find("Main Camera").transform.rotation;
			camRotation.eulerAngles = new Vector3( 0 , 0, 0 );
			GameObject.Find("Main Camera").transform.rotation = camRotation;
		}
		shelf_shop = GameObject.Find("shelf_shop");
		
		canbuy = 0;
		
		Debug.Log(">>>>>>>" + name);
		go = GameObject.Find("ppmanager");
		gc = GameObject.Find("music_player");
		////////item 1
		go.SendMessage("r_item_1");
		// Each item follows the same order: send r_item_N to ppmanager, read tsell_N, then delete
		// that key. An absent key reads as 0, so the item counts as unsold.
		sold_1 = PlayerPrefs.GetInt("tsell_1");//read
			PlayerPrefs.DeleteKey("tsell_1");//delete
		///////item_2
		go.SendMessage("r_item_2");
		sold_2 = PlayerPrefs.GetInt("tsell_2");//read
			PlayerPrefs.DeleteKey("tsell_2");//delete
		///////item_3
	go.SendMessage("r_item_3");
		sold_3 = PlayerPrefs.GetInt("tsell_3");//read
			PlayerPrefs.DeleteKey("tsell_3");//delete
		
		
		///////item_4
	go.SendMessage("r_item_4");
		sold_4 = PlayerPrefs.GetInt("tsell_4");//read
			PlayerPrefs.DeleteKey("tsell_4");//delete
		
		///////item_5
	go.SendMessage("r_item_5");
		sold_5 = PlayerPrefs.GetInt("tsell_5");//read
			PlayerPrefs.DeleteKey("tsell_5");//delete
		
		///////item_6
	go.SendMessage("r_item_6");
		sold_6 = PlayerPrefs.GetInt("tsell_6");//read
			PlayerPrefs.DeleteKey("tsell_6");//delete
		
		///////item_7
	go.SendMessage("r_item_7");
		sold_7 = PlayerPrefs.GetInt("tsell_7");//read
			PlayerPrefs.DeleteKey("tsell_7");//delete
		
		///////item_8
	go.SendMessage("r_item_8");
		sold_8 = PlayerPrefs.GetInt("tsell_8");//read
			PlayerPrefs.DeleteKey("tsell_8");//delete
		
		///////item_9
	go.SendMessage("r_item_9");
		sold_9 = PlayerPrefs.GetInt("tsell_9");//read
			PlayerPrefs.DeleteKey("tsell_9");//delete
		
		// Example: a stored tsell_1 of 1 gives sold_1 = 1, so price_1 is destroyed and sblock_1_
		// turns gold; any other value leaves the block as it is.
		if(sold_1 == 1)//if item 1 is bought
		{
			Destroy(GameObject.Find("price_1"));
			GameObject.Find("sblock_1_").renderer.material = golden_frame;
		}
	Debug.Log("sold_1 "+sold_1);	
		// Prices are fixed here, not stored; they are the amounts the buy methods test and deduct.
		price1 = 1000;
		
		if(sold_2 == 1)//if item_2 is bought
		{
			Destroy(GameObject.Find("price_2"));
			GameObject.Find("sblock_2_").renderer.material = golden_frame;
		}
		Debug.Log("sold_2 "+sold_2);
		price2 = 2000;
		
		
		if(sold_3 == 1)//if item_3 is bought
		{
			Destroy(GameObject.Find("price_3"));
			GameObject.Find("sblock_3_").renderer.material = golden_frame;
		}
		Debug.Log("sold_3 "+sold_3);
		price3 = 500;
		
		
		if(sold_4 == 1)//if item_4 is bought
		{
			Destroy(GameObject.Find("price_4"));
			GameObject.Find("sblock_4_").renderer.material = golden_frame;
		}
		Debug.Log("sold_4 "+sold_4);
		price4 = 3000;
		
		
		if(sold_5 == 1)//if item_5 is bought
		{
			Destroy(GameObject.Find("price_5"));
			GameObject.Find("sblock_5_").renderer.material = golden_frame;
		}
		Debug.Log("sold_5 "+sold_5);
		price5 = 2000;
		
		
		if(sold_6 == 1)//if item_6 is bought
		{
			Destroy(GameObject.Find("price_6"));
			GameObject.Find("sblock_6_").renderer.material = golden_frame;
		}
		Debug.Log("sold_6 "+sold_6);
		price6 = 2000;
		
		
		if(sold_7 == 1)//if item_7 is bought
		{
			Destroy(GameObject.Find("price_7"));
			GameObject.Find("sblock_7_").renderer.material = golden_frame;
		}
		Debug.Log("sold_7 "+sold_7);
		price7 = 2000;
		
		
		
		if(sold_8 == 1)//if item_8 is bought
		{
			Destroy(GameObject.Find("price_8"));
			GameObject.Find("sblock_8_").renderer.material = golden_frame;
		}
		Debug.Log("sold_8 "+sold_8);
		price8 = 3000;
		
		
		if(sold_9 == 1)//if item_9 is bought
		{
			Destroy(GameObject.Find("price_9"));
			GameObject.Find("sblock_9_").renderer.material = golden_frame;
		}
		Debug.Log("sold_9 "+sold_9);
		price9 = 3000;
	
		
		// Kept so that closing the shop can re-enable this button's collider.
		the_play_button = GameObject.Find("levels");
		Debug.Log(the_play_button.name);
	}
	/// <summary>
	/// Attaches the shared loading screen to the main camera with a fixed local rotation, position
	/// and scale; the same placement is repeated when the shop returns to a level. When music.vol
	/// is exactly 1, it ends at 0.3.
	/// </summary>
	public virtual void level()
	{
		loading = button_play.loading_screen;
		loading.transform.parent = GameObject.Find("Main Camera").transform;
		Quaternion loadingRotation = loading.transform.localRotation;
		loadingRotation.eulerAngles = new Vector3( 90 , 180, 0 );
		loading.transform.localRotation = loadingRotation;
		loading.transform.localPosition = new Vector3(0,0,0.335f);
		loading.transform.localScale = new Vector3(0.55f,0,0.85f);
		if(music.vol == 1)
		{
			music.vol = 0.9f;
			new WaitForSeconds(0.1f);
			music.vol = 0.7f;
			new WaitForSeconds(0.1f);
			music.vol = 0.5f;
			new WaitForSeconds(0.1f);
			music.vol = 0.3f;
		}
	}
	
	/// <summary>
	/// Undoes the facebook branch of Update: it hides the facebook buttons, shows and re-enables
	/// the levels button, and turns the mm collider back off.
	/// </summary>
	public virtual void fbback()
	{
	GameObject.Find("mm").collider.enabled = false;
	GameObject.Find("levels").renderer.enabled = true;
	GameObject.Find("levels").collider.enabled = true;
	GameObject.Find("facebook_buttons").transform.localScale = Vector3.zero;
	if(music.vol == 1)
	cam.audio.Play();

	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		
		bool @do = true;
		// Once set, allow stays true for the life of this instance.
		if(!allow && Time.timeSinceLevelLoad > 1)
		{
		allow = true;
		}
		
		Touch t = default(Touch);
		Ray ray = default(Ray);
		// Only the last touch in the list is kept. With no touches, t and ray stay default, so
		// t.deltaPosition is zero and scrolling is cleared below.
		for(int i = 0; i < Input.touchCount; ++i)
		{
			t = Input.GetTouch(i);
			ray = Camera.main.ScreenPointToRay(t.position);
			

			
		}
		
		if((Input.touchCount > 0) && (scrolling == false) && (allow == @do ))//touchdown
		{
			// The ray reaches 60 units. A miss clears the pending name and tag, so releasing over
			// empty space does nothing.
			if(Physics.Raycast(ray,out hit,60))
			{
				touchedButtonname = hit.transform.gameObject.name;
				touchedButtontag = hit.transform.gameObject.tag;
			}
			else//not clicking button or object
			{
				touchedButtonname = null;
				touchedButtontag = null;
			}
		}
		else if(scrolling == false && !string.IsNullOrEmpty(touchedButtonname) && (Input.touchCount <= 0))
			{
			
	
			
			// Reached on the first frame with no touches after a touch-down recorded a name. Each
			// tag or name test below is independent, so the hit object's tag and its name may both
			// match.
			if(touchedButtontag == "b-1" && tempCanBuy == 1)
			{
			Debug.Log("20_000");	
			}
			
			if(touchedButtontag == "b0" && tempCanBuy == 1)
			{
			Debug.Log("50_000");	
			}
			
			
			
			
			// Tags b1 to b9 call buy1 to buy9; each call does nothing if that item is already
			// sold.
			if(touchedButtontag == "b1")
			{
			buy1();
			}
			if(touchedButtontag == "b2")
			{
			buy2();
			}
			if(touchedButtontag == "b3")
			{
			buy3();
			}
			if(touchedButtontag == "b4")
			{
			buy4();
			}
			if(touchedButtontag == "b5")
			{
			buy5();
			}
			
			if(touchedButtontag == "b6")
			{
			buy6();
			}
			
			if(touchedButtontag == "b7")
			{
			buy7();
			}
			
			if(touchedButtontag == "b8")
			{
			 buy8();
			}
			
			if(touchedButtontag == "b9")
			{
			 buy9();
			}
			
			
			
			
			
			
			
			
			
			
			///////////////////////////test_planet_button//////////////////////////////
			if(touchedButtontag == "alevel")
			{
			
		    	// The scene loaded is named after the object hit on touch-down, so a level
		    	// button's object name must match a scene name.
		    	StartCoroutine("level");
				Application.LoadLevel(hit.transform.name);				
			
				
				
			}
			
			// Opening the facebook panel hides the levels button and enables the mm collider,
			// which is the tap target that returns through fbback.
			if(touchedButtonname == "facebook")
			{
			Debug.Log("FB");
			GameObject.Find("facebook_buttons").transform.localScale = new Vector3(0.06f,0.05f,0.6f);
			GameObject.Find("levels").renderer.enabled = false;
			GameObject.Find("levels").collider.enabled = false;
			if(music.vol == 1)
			cam.audio.Play();
			GameObject.Find("mm").collider.enabled = true;
			
			}
			
			if(touchedButtonname == "mm")
			{
			StartCoroutine("fbback");
			}
			
			if(touchedButtonname == "earn_free")
			{
			Debug.Log("earn free coins!");
			
			}
			
				// Ignored while the not-enough message is up, because cantbuy sets music.ne to 1
				// and only ne_back sets it back to 0.
				if(touchedButtonname == "ok_shop" && music.ne == 0)
			{
				GameObject.Find("se_state").renderer.enabled = true;
				GameObject.Find("se_state").collider.enabled = true;
				
				
				GameObject.Find("facebook3").renderer.enabled = true;
				GameObject.Find("facebook3").collider.enabled = true;
				
				
				
				
				// The second if is the whole body of the first, so the jump back to a level needs
				// music.to_grid at 0 and a non-null music.BackToLevel.
				if(music.to_grid == 0)//if using
				if(music.BackToLevel != null)//comming from levels
				{
				
				    	// Same loading-screen placement as in level(); shoptolevel is stored as 1
				    	// after the level load is requested.
				    	loading = button_play.loading_screen;
						loading.transform.parent = GameObject.Find("Main Camera").transform;
						Quaternion loadingRotation = loading.transform.localRotation;
						loadingRotation.eulerAngles = new Vector3( 90 , 180, 0 );
						loading.transform.localRotation = loadingRotation;
						loading.transform.localPosition = new Vector3(0,0,0.335f);
						loading.transform.localScale = new Vector3(0.55f,0,0.85f);
				Application.LoadLevel(music.BackToLevel);
				PlayerPrefs.SetInt("shoptolevel",1);
				}
				
				// The shop closes here whether or not a level load was requested: openshop is
				// stored as 0 and the play button takes taps again.
				PlayerPrefs.SetInt("openshop",0);
			the_play_button.collider.enabled = true;
			
			// Aspect picks the menu scale. Example: 1920/1080 = 1.78 takes the last branch, as does
			// exactly 1.7, and 1.6 takes the first. Between 1.45 and 1.5 both of the first two match
			// and the second wins.
			if(hh/ww > 1.45f && hh/ww < 1.7f)
			menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,8);
			
			if(hh/ww < 1.5f)
			menuslideobj.transform.localScale = new Vector3(4.8f,0.65f,8);
			
			if(hh/ww >= 1.7f)
			menuslideobj.transform.localScale = new Vector3(5.4f,0.55f,6.9f);
			
				if(music.vol == 1)
				cam.audio.Play();
				// The shop is shrunk to near zero instead of disabled; shop_button restores it to
				// a scale of 4.5, 1.5, 4.5.
				ok_shop_obj.transform.localScale = new Vector3(0.0001f,0.0001f,0.0001f);
			}
			
			if(touchedButtonname == "shop_button")
			{
				// Opening the shop mirrors ok_shop: the menu is scaled to zero, and se_state and
				// facebook3 are hidden and stop taking taps.
				GameObject.Find("shop").transform.localScale = new Vector3(4.5f,1.5f,4.5f);
				if(music.vol == 1)
				cam.audio.Play();
				GameObject.Find("mm").transform.localScale = Vector3.zero;
				
				tempCanBuy = PlayerPrefs.GetInt("tempCanBuy");
				
				
				GameObject.Find("se_state").renderer.enabled = false;
				GameObject.Find("se_state").collider.enabled = false;
				
				GameObject.Find("facebook3").renderer.enabled = false;
				GameObject.Find("facebook3").collider.enabled = false;
			}
			
				if(touchedButtonname == "cheat")
				{
					cheat_counter +=1;
				
					
					Debug.Log(cheat_counter);
				
				
					// Example: the tenth tap grants 20000 cash only if audio_volume_ is stored as
					// 0 or is absent. The key is then set to 99, so no later session grants again,
					// and the cheat object is destroyed.
					if(cheat_counter == 10)
					{
					
					if(PlayerPrefs.GetInt("audio_volume_") == 0)
					{
						if(cheat_trigger == 0)
						{
					  cheat_trigger = 1;
					  PlayerPrefs.SetInt("audio_volume_",99);
					  PlayerPrefs.SetInt("cash" , PlayerPrefs.GetInt("cash")+20000);
					  // The raised stored cash is copied into the shared balance that the buy
					  // methods read.
					  tempcoins = PlayerPrefs.GetInt("cash");
					  buying.static_gcoins = tempcoins;
					  PlayerPrefs.DeleteKey("tempGCoin");
					  Destroy(GameObject.Find("cheat"));
						}
					
					}
					}
				
				}
			
				if(touchedButtonname == "ne_back")
				{
					music.ne = 0;
					GameObject.Find("ne_message").transform.localScale = Vector3.zero;
				}
				
				// Sets music.levels_is_pressed to 1 and hides the unlock message by scaling it to
				// zero.
				if(touchedButtonname == "um_b1")
				{
				music.levels_is_pressed = 1;
					GameObject.Find("unlock_message").transform.localScale = new Vector3(0,0,0);
				}
				
				
				
			// Clearing the pending button here makes each release act only once.
			touchedButtonname = null;
			touchedButtontag = null;
		}
		
		
		// A move of 40 or more on either axis in one frame, for example deltaPosition (12, -45),
		// counts as a scroll. It drops the pending button and blocks new raycasts until a frame
		// with a smaller move.
		if(Mathf.Abs(t.deltaPosition.y) >= 40 || Mathf.Abs(t.deltaPosition.x) >= 40)
		{
			Debug.Log("scrolling");
			scrolling = true;
			
			touchedButtonname = null;
			touchedButtontag = null;
		}
		else
		{
			scrolling = false;

		}
		
		

		
	}
	
	public virtual bool CanMakePayments()
	{
	return true;
	}
	
	public virtual void MakePayments(object inappid)
	{
								
	}
	
	public virtual void PurchaseFailed()
	{
	
	}

	public virtual void PurchaseCancel()
	{
	
	}
	
		public virtual void PurchaseSuccessful()
	{
	
	}
	
	
	
	/// <summary>
	/// Buys item 1 when it is unsold; music.itemID is set even if the coins fall short. Both checks
	/// test tempcoins, which the purchase does not lower, so exactly one branch runs. With 1500
	/// coins and a price of 1000, the first branch runs and the balance drops to 500. With 800, the
	/// second branch plays this object's audio and shows the not-enough message.
	/// </summary>
	public virtual void buy1()
	{
		Debug.Log("is buying one");
	if(sold_1 == 0)
	{
		
		
			music.itemID = 1;
			Debug.Log("bought_1");
			
			tempcoins = buying.static_gcoins;
			//it's completely bought
	if(tempcoins >= price1)
	{
			
			
			GameObject.Find("sblock_1_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
	
			// ppmanager is told to record the sale before the cash key is lowered. The price label
			// is hidden by scaling here, whereas Start destroys it.
			go.SendMessage("w_item_1");
			sold_1 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price1);
			buying.static_gcoins = tempcoins - price1;
			canbuy = 1;
			
		
	Debug.Log("bought_1");
	
			
			GameObject.Find("price_1").transform.localScale = Vector3.zero;

	
	
	}
	
	if(tempcoins < price1)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	
	
	
	}
	
	/// <summary>
	/// Same steps as buy1, for item 2 at price2 (2000 coins).
	/// </summary>
	public virtual void buy2()
	{
Debug.Log("is buying two");
	if(sold_2 == 0)
	{
		 
		
			music.itemID = 2;
			Debug.Log("bought_2");
			
			
		
			tempcoins = buying.static_gcoins;
		
		//it's completely bought
		if(tempcoins >= price2)
		{
			
			GameObject.Find("sblock_2_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_2");
			sold_2 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price2);
			buying.static_gcoins = tempcoins - price2;
			canbuy = 1;
			
		Debug.Log("bought_2");
			
			GameObject.Find("price_2").transform.localScale = Vector3.zero;
		
		
	}
	
	if(tempcoins < price2)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	}
	
	/// <summary>
	/// Same steps as buy1, for item 3 at price3 (500 coins).
	/// </summary>
	public virtual void buy3()
	{
		Debug.Log("is buying three");
	if(sold_3 == 0)
	{
		 
		
			music.itemID = 3;
			Debug.Log("bought_3");
			
		
		tempcoins =  buying.static_gcoins;
	
		
		//it's completely bought
		if(tempcoins >= price3)
		{
						GameObject.Find("sblock_3_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_3");
			sold_3 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price3);
			buying.static_gcoins = tempcoins - price3;
			canbuy = 1;
			
		
			Debug.Log("bought_3");
			GameObject.Find("price_3").transform.localScale = Vector3.zero;
}
	
	if(tempcoins < price3)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	
	}
	
	/// <summary>
	/// Same steps as buy1, for item 4 at price4 (3000 coins).
	/// </summary>
	public virtual void buy4()
	{
		Debug.Log("is buying four");
	if(sold_4 == 0)
	{
		
			music.itemID = 4;
			Debug.Log("bought_4");
			
		
		tempcoins = buying.static_gcoins;
		
		//it's completely bought
		if(tempcoins >= price4)
		{
			GameObject.Find("sblock_4_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_4");
			sold_4 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price4);
			buying.static_gcoins = tempcoins - price4;
			canbuy = 1;
			
		
			Debug.Log("bought_4");
			GameObject.Find("price_4").transform.localScale = Vector3.zero;
}
	
	if(tempcoins < price4)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	}
	
	/// <summary>
	/// Same steps as buy1, for item 5 at price5 (2000 coins).
	/// </summary>
	public virtual void buy5()
	{
		Debug.Log("is buying five");
	if(sold_5 == 0)
	{
		
			music.itemID = 5;
			Debug.Log("bought_5");
			
		
		tempcoins =  buying.static_gcoins;
		//it's completely bought
		if(tempcoins >= price5)
		{
					GameObject.Find("sblock_5_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_5");
			sold_5 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price5);
			buying.static_gcoins = tempcoins - price5;
			canbuy = 1;
			
		
			Debug.Log("bought_5");
			GameObject.Find("price_5").transform.localScale = Vector3.zero;
}
	
	if(tempcoins < price5)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	}
	
	
	/// <summary>
	/// Same steps as buy1, for item 6 at price6 (2000 coins).
	/// </summary>
	public virtual void buy6()
	{
		Debug.Log("is buying six");
	if(sold_6 == 0)
	{
		
			music.itemID = 6;
			Debug.Log("bought_6");
			
		
		tempcoins = buying.static_gcoins;
		
		//it's completely bought
		if(tempcoins >= price6)
		{
				GameObject.Find("sblock_6_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_6");
			sold_6 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price6);
			buying.static_gcoins = tempcoins - price6;
			canbuy = 1;
			
		
			Debug.Log("bought_6");
			GameObject.Find("price_6").transform.localScale = Vector3.zero;
}
	
	if(tempcoins < price6)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	}
	
	/// <summary>
	/// Same steps as buy1, for item 7 at price7 (2000 coins).
	/// </summary>
	public virtual void buy7()
	{
		Debug.Log("is buying seven");
	if(sold_7 == 0)
	{
		
			music.itemID = 7;
			Debug.Log("bought_7");
			
		
		tempcoins = buying.static_gcoins;
		
		//it's completely bought
		if(tempcoins >= price7)
		{
					GameObject.Find("sblock_7_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_7");
			sold_7 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price7);
			buying.static_gcoins = tempcoins - price7;
			canbuy = 1;
			
		
			Debug.Log("bought_7");
			GameObject.Find("price_7").transform.localScale = Vector3.zero;
	
}
	
	if(tempcoins < price7)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	}
	
	/// <summary>
	/// Same steps as buy1, for item 8 at price8 (3000 coins).
	/// </summary>
	public virtual void buy8()
	{
		Debug.Log("is buying eight");
	if(sold_8 == 0)
	{
		
			music.itemID = 8;
			Debug.Log("bought_8");
			
		
		tempcoins = buying.static_gcoins;
		
		//it's completely bought
		if(tempcoins >= price8)
		{
			GameObject.Find("sblock_8_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_8");
			sold_8 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price8);
			buying.static_gcoins = tempcoins - price8;
			canbuy = 1;
			
		
				Debug.Log("bought_8");
			GameObject.Find("price_8").transform.localScale = Vector3.zero;
	
}
	
	if(tempcoins < price8)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	
	}

	/// <summary>
	/// Same steps as buy1 for item 9, with price9 (3000 coins) as the amount tested and deducted on
	/// purchase.
	/// </summary>
	public virtual void buy9()
	{
		Debug.Log("is buying nine");
	if(sold_9 == 0)
	{
		
			music.itemID = 9;
			Debug.Log("bought_9");
			
		
		tempcoins = buying.static_gcoins;
		
		//it's completely bought
		if(tempcoins >= price9)
		{
						GameObject.Find("sblock_9_").renderer.material = golden_frame;

			if(music.vol == 1)
			cam.audio.Play();
			go.SendMessage("w_item_9");
			sold_9 = 1;
			PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")-price9);
			buying.static_gcoins = tempcoins - price9;
			canbuy = 1;
			
		
			Debug.Log("bought_9");
			GameObject.Find("price_9").transform.localScale = Vector3.zero;
	
}
	
	if(tempcoins < price8)
	{
	audio.Play();
	canbuy = 0;
	cantbuy();
	}
	}
	}
	
}
