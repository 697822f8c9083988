using System;
using UnityEngine;

[Serializable]
public class Television : MonoBehaviour
{
	// videos de la tele; cada tick muestra el siguiente y vuelve al primero tras el último
	public GameObject[] videos;
	public int conteo;
	
	public virtual void  TickVideos()
	{
		conteo++;
		for (int i = 0; i < videos.Length; i++)
		{
			videos[i].SetActive(i == conteo - 1);
		}
		if (conteo == videos.Length)
		{
			conteo = 0;
		}
	}
}
