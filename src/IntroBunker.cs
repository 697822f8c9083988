/*
 * Waits two seconds after Start, then loads the scene named Intro; it uses a coroutine so the
 * current scene keeps running meanwhile.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class IntroBunker : MonoBehaviour
{
	// transición a escena Menu
	public virtual void  Start()
	{
		StartCoroutine(Loading());
	}
	
	public virtual IEnumerator  Loading()
	{
		yield return new WaitForSeconds(2);
		SceneManager.LoadScene("Intro");
	}
	
	public virtual void  Main()
	{
	}
}
