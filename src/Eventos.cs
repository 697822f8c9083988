using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Eventos : MonoBehaviour
{
	// Eventos con botones. llaman a difetentes escenas segun el botón pulsado
	
	public virtual void  Jugar()
	{
		// Scene names must match entries in the build settings.
		SceneManager.LoadScene("Darts");
	}
	
	public virtual void  Salir()
	{
		Application.Quit();
	}
	
	public virtual void  Main()
	{
	}
}
