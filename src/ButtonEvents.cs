/*
 * Button handlers for the menu and the game. Jugar seeds the Darts preference and loads that
 * scene, Ads grants darts and shows a rewarded video panel, and CerrarAds closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang;
using System;

[Serializable]
public class ButtonEvents : MonoBehaviour
{
	public Button botonShoot;
	public GameObject arma;
	public int dardos;
	public GameObject panelAds;
	public GameObject manejadorSonidos;
	public GameObject ads;
	// Use this for initialization
	
	public virtual void  Start()
	{
		panelAds.gameObject.SetActive(false);
	}
	
	public virtual void  Jugar()
	{
		dardos = PlayerPrefs.GetInt("Darts");
		// GetInt returns 0 for a missing key, so both a first run and an emptied count are reset
		// to 15.
		if (dardos == 0)
		{
			PlayerPrefs.SetInt("Darts", 15);
		}
		SceneManager.LoadScene("Darts");
	}
	
	public virtual void  Ads()
	{
		arma.SendMessage("Gana10");
		panelAds.gameObject.SetActive(true);
		panelAds.transform.localPosition = new Vector3(0, 0, 0);
		manejadorSonidos.SendMessage("PlayDiezSound");
		ads.SendMessage("ShowVideo");
	}
	
	public virtual void  CerrarAds()
	{
		panelAds.gameObject.SetActive(false);
		botonShoot.gameObject.SetActive(true);
	}
	
	
	public virtual void  Juego()
	{
	}
	
	public virtual void  Main()
	{
	}
}
