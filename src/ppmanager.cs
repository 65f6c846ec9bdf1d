using UnityEngine;

/// <summary>
/// The store of bought items, XP and coins that every scene messages by the object's name. Each
/// reader copies a saved value to a temporary key ("tsell_N", "tempXP", "tempGCoin") that its
/// caller reads and then deletes.
/// </summary>
[System.Serializable]
public class ppmanager : MonoBehaviour
{
	// w_item_N: shop item N is bought, and stays bought under "sell_N".
	public void w_item_1 () { bought(1); }
	public void w_item_2 () { bought(2); }
	public void w_item_3 () { bought(3); }
	public void w_item_4 () { bought(4); }
	public void w_item_5 () { bought(5); }
	public void w_item_6 () { bought(6); }
	public void w_item_7 () { bought(7); }
	public void w_item_8 () { bought(8); }
	public void w_item_9 () { bought(9); }

	// r_item_N: copies "sell_N" to "tsell_N"; an item never bought reads 0.
	public void r_item_1 () { read(1); }
	public void r_item_2 () { read(2); }
	public void r_item_3 () { read(3); }
	public void r_item_4 () { read(4); }
	public void r_item_5 () { read(5); }
	public void r_item_6 () { read(6); }
	public void r_item_7 () { read(7); }
	public void r_item_8 () { read(8); }
	public void r_item_9 () { read(9); }

	public void GetSecureXP ()
	{
		PlayerPrefs.SetInt("tempXP", PlayerPrefs.GetInt("xp_level"));
	}

	public void upXP ()
	{
		PlayerPrefs.SetInt("xp_level", PlayerPrefs.GetInt("xp_level") + 1);
	}

	// The coins are the "cash" that the shop spends and the rounds earn.
	public void GetSecureGoldenCoin ()
	{
		PlayerPrefs.SetInt("tempGCoin", PlayerPrefs.GetInt("cash"));
	}

	void bought (int item)
	{
		PlayerPrefs.SetInt("sell_" + item, 1);
	}

	void read (int item)
	{
		PlayerPrefs.SetInt("tsell_" + item, PlayerPrefs.GetInt("sell_" + item));
	}
}
