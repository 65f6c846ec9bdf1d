/*
 * Handles each hitl or hitr flag set to 1 by playing run.hitbuffer's "pusher" animation and, if
 * music.vol is 1, this object's sound, then clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class pusher : MonoBehaviour
{
	
	[System.NonSerialized]
	public static int hitl;
	
	[System.NonSerialized]
	public static int hitr;
	
	public void Update()
	{
		if(hitl == 1)
		{
			run.hitbuffer.animation.Play ("pusher");
			if(music.vol == 1)
			{
				audio.Play();
			}
			// Clearing the flag makes one hit play only once.
			hitl = 0;
		}
		
		if(hitr == 1)
		{
			run.hitbuffer.animation.Play ("pusher");
			if(music.vol == 1)
			{
				audio.Play();
			}
			hitr = 0;
		}
	}
}
