/*
 * Plays this object's animation and audio together every two seconds, starting after time seconds.
 */
using UnityEngine;

[System.Serializable]
public class music_stick : MonoBehaviour
{
	public float time = 1f;
	
	public AudioClip drums;
	
	public void Awake()
	{
		InvokeRepeating("play",time,2f);
	}
	
	public void play()
	{
		this.animation.Play();
		this.audio.Play();
	}
}
