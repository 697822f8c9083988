/*
 * Initializes Unity Ads in test mode on supported platforms, and ShowVideo shows a video when one
 * is ready.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Advertisements;

[Serializable]
public class VideoAds : MonoBehaviour
{
	// script para anuncios
	
	public virtual void  Start()
	{
		// Inicializa Unity Ads
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize("YOUR_GAME_ID", true);
		}
	}
	
	public virtual void  ShowVideo()
	{
		// muestra video
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
	
	public virtual void  Main()
	{
	}
}
