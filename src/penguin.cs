/*
 * Replays this object's animation whenever more than freq seconds have accumulated since the last
 * play.
 */
using UnityEngine;

[System.Serializable]
public class penguin : MonoBehaviour
{
	public int freq = 5;
	public float ttt = 0;
	
	public void Update()
	{
		ttt = ttt+Time.deltaTime;
		if(ttt>freq)
		{
			ttt = 0;
			this.animation.Play();
		}
	}
}
