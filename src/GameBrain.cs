/*
 * Moves the game camera between parent rigs in response to numbered steps from Pasos. While
 * verTele is set, it sends TickVideos to the television about once a second. Start records the
 * camera's starting position and rig, so Reinicia can return to them, show the start button again
 * and stop the sound.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class GameBrain : MonoBehaviour
{
	public GameObject padreAnimacion;
	public GameObject padreSenoidal;
	public GameObject padreTiraBotes;
	public GameObject manejadorSonidos;
	public GameObject camaraJuego;
	public bool verTele;
	private float cont;
	private int contador;
	private bool bandera;
	public GameObject television;

	private Vector3 guardaPosicion;

	public Button botonStart;


	public virtual void  TiraBotes()
	{
		camaraJuego.transform.position = padreTiraBotes.transform.position;
		// Only the rig's yaw is copied; the camera keeps its own pitch and roll, and parenting
		// then makes it follow the rig.
		camaraJuego.transform.eulerAngles = new Vector3(camaraJuego.transform.eulerAngles.x, padreTiraBotes.transform.eulerAngles.y, camaraJuego.transform.eulerAngles.z);
		camaraJuego.transform.parent = padreTiraBotes.transform;
	}
	
	public virtual void  Elegido(String nombre)
	{
		if (nombre == "PopCorn")
		{
		}
	}
	
	
	public virtual void Start()
	{
		guardaPosicion = camaraJuego.transform.position;
		camaraJuego.transform.parent = padreAnimacion.transform;
		verTele = false;
		contador = 0;
	}
	
	public virtual void  Update()
	{
		if (verTele == true)
		{
			cont += UnityEngine.Time.deltaTime;
			// Once a full second has built up, contador becomes 1 and the block below sends
			// TickVideos and clears both flags in the same frame; at 60 frames per second that
			// happens about every 60 frames.
			if (cont >= 1)
			{
				contador += 1;
				bandera = true;
				cont = 0;
			}
			if (contador == 1 && bandera == true)
			{
				contador = 0;
				bandera = false;
				television.SendMessage("TickVideos");
			}
		}
	}
	
	public virtual void  Pasos(int paso)
	{
		print("p" + paso);
		if (paso == 1)
		{
			manejadorSonidos.SendMessage("PlayMusicaIntroSound");
		}
		else if (paso == 10)
		{
			verTele = true;
		}
		else if (paso == 11)
		{
			camaraJuego.transform.parent = padreSenoidal.transform;
			camaraJuego.transform.position = new Vector3(1.5f, 1.7f, 0.6f);
			camaraJuego.transform.eulerAngles = new Vector3(camaraJuego.transform.eulerAngles.x, - 90, camaraJuego.transform.eulerAngles.z);
			verTele = true;
		}
	}
	
	
	/// <summary>
	/// cont is not cleared here, so a partial second carries over into the next run.
	/// </summary>
	public virtual void  Reinicia()
	{
		verTele = false;
		camaraJuego.transform.position = guardaPosicion;
		camaraJuego.transform.parent = padreAnimacion.transform;
		contador = 0;
		botonStart.gameObject.SetActive(true);
		manejadorSonidos.SendMessage("Detener");
	}
	
	
	public virtual void  Main()
	{
	}
}
