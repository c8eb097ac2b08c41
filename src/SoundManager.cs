/*
 * Starts the AudioSource on this object as background music, but only while UserData's sound
 * setting is on.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager>
{
	public void PlayGameBackgroundSound()
	{
		if(UserData.isSound)
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
