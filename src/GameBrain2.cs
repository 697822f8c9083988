/*
 * Switches the scene between photo mode and play mode. ActivaFoto shows the camera plane and photo
 * button, hides the hand and play controls, and destroys every child of generador and padreDardos.
 * DesactivaFoto reverses that and sends Genera to generador to spawn a new set of targets.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GameBrain2 : MonoBehaviour
{
	public GameObject planoCamara;
	public GameObject previewCamara;
	public GameObject manejadorSonidos;
	public GameObject paloma;
	public GameObject mano;
	public Button botonFoto;
	public Button botonNewFoto;
	public Button botonShoot;
	public GameObject panel;
	public GameObject papel;
	public GameObject generador;

	public GameObject padreDardos;
	
	// Use this for initialization
	public virtual void  Start()
	{
		ActivaFoto();	
	}
	
	
	public virtual void  ActivaFoto()
	{
		mano.SetActive(false);
		botonFoto.gameObject.SetActive(true);
		planoCamara.SetActive(true);
		previewCamara.SetActive(false);
		paloma.SetActive(false);
		botonNewFoto.gameObject.SetActive(false);
		botonShoot.gameObject.SetActive(false);
		panel.gameObject.SetActive(false);
		papel.gameObject.SetActive(false);
		
		int count = generador.transform.childCount;
		// Walks from the last index down to 0, so a parent with no children skips the loop.
		for (int i = count - 1; i >= 0; i--)
		{
			UnityEngine.Object.Destroy(generador.transform.GetChild(i).gameObject);
		}

		count = padreDardos.transform.childCount;
		for (int i = count - 1; i >= 0; i--)
		{
			UnityEngine.Object.Destroy(padreDardos.transform.GetChild(i).gameObject);
		}
	}
	
	public virtual void  DesactivaFoto()
	{
		mano.SetActive(true);
		botonFoto.gameObject.SetActive(false);
		planoCamara.SetActive(false);
		paloma.SetActive(false);
		previewCamara.SetActive(false);
		botonNewFoto.gameObject.SetActive(true);
		botonShoot.gameObject.SetActive(true);
		panel.gameObject.SetActive(true);
		papel.gameObject.SetActive(true);
		// GeneraBombas.Genera parents its balloons to its own object, so on generador they become
		// the children that ActivaFoto destroys.
		generador.SendMessage("Genera");
		manejadorSonidos.SendMessage("PlayInflaSound");
	}
	
	public virtual void  PreviewFoto()
	{
		// Unlike the other two modes, this only switches two objects on and hides nothing.
		previewCamara.SetActive(true);
		paloma.SetActive(true);
	}
	
	
	public virtual void  Reinicia()
	{
		manejadorSonidos.SendMessage("Detener");
	}
	
	public virtual void  Main()
	{
	}
}
