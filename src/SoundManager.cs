/*
 * Plays named clips as one-shots on this object's AudioSource, so several can overlap, and Detener
 * stops the source. PlayPegaSound also starts Retardo. After a second, Retardo moves this object
 * to a close-up spot tilted down 27.65 degrees with a zoom sound; two seconds later it returns it
 * to (0, 1, -8) at a 13-degree pitch.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class SoundManager : MonoBehaviour
{
	public AudioClip lanzaSound;
	public AudioClip pegaSound;
	public AudioClip bombaSound;
	public AudioClip buttonSound;
	public AudioClip fotoSound;
	public AudioClip inflaSound;
	public AudioClip diezSound;
	public AudioClip aireSound;
	public AudioClip zoomSound;
	public AudioClip musicaIntroSound;
	
	public virtual void  PlayAireSound()
	{
		GetComponent<AudioSource>().PlayOneShot(aireSound);
	}
	
	public virtual void  PlayDiezSound()
	{
		GetComponent<AudioSource>().PlayOneShot(diezSound);
	}
	
	public virtual void  PlayInflaSound()
	{
		GetComponent<AudioSource>().PlayOneShot(inflaSound);
	}
	
	public virtual void  PlayLanzaSound()
	{
		GetComponent<AudioSource>().PlayOneShot(lanzaSound);
	}
	
	public virtual void  PlayPegaSound()
	{
		GetComponent<AudioSource>().PlayOneShot(pegaSound);
		// Each hit starts its own coroutine, so hits less than three seconds apart overlap and the
		// later one's moves run last.
		StartCoroutine(Retardo());
	}
	
	public virtual void  PlayBombaSound()
	{
		GetComponent<AudioSource>().PlayOneShot(bombaSound);
	}
	
	public virtual void  PlayButtonSound()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
	}
	
	public virtual void  PlayFotoSound()
	{
		GetComponent<AudioSource>().PlayOneShot(fotoSound);
	}
	
	public virtual void  PlayMusicaIntroSound()
	{
		GetComponent<AudioSource>().PlayOneShot(musicaIntroSound);
	}
	
	public virtual void  Detener()
	{
		GetComponent<AudioSource>().Stop();
	}
	
	public virtual IEnumerator  Retardo()
	{
		yield return new WaitForSeconds(1);
		transform.position = new Vector3(0.0f, 3.52f, -4.17f);
		// Only the x rotation changes; y and z are kept.
		transform.eulerAngles = new Vector3(27.65f, transform.eulerAngles.y, transform.eulerAngles.z) ;
		GetComponent<AudioSource>().PlayOneShot(zoomSound);	
		yield return new WaitForSeconds(2);
		transform.position = new Vector3(0.0f, 1.0f, -8.0f);
		transform.eulerAngles = new Vector3(13, transform.eulerAngles.y, transform.eulerAngles.z);
	}
	public virtual void  Main()
	{
	}
}
