/*
 * Tracks the dart count and handles throws. Dispara spends a dart, spawns the bomb prefab at the
 * sight, pushes it along the line from this object through the sight and tells padre to play the
 * throw. The Mueve methods show boteMano and forward a pose choice to padre, and Gana10 and Gana30
 * add darts and refresh the label.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PlayerBallGun : MonoBehaviour
{
	public GameObject sight;
	public GameObject bomb;
	public GameObject manejadorSonidos;
	private GameObject newBomb;
	private Vector3 direction;
	public GameObject boteMano;
	private int dardos;
	public GameObject padre;


	public Text textDardos;
	public Button botonShoot;

	// Use this for initialization

	public virtual void  Start()
	{
		// Starts at 25, whatever the Darts preference holds.
		dardos = 25;
		textDardos.text = "Darts: " + dardos.ToString();
		manejadorSonidos.SendMessage("PlayButtonSound");
	}
	
	public virtual void  Gana10()
	{
		dardos = dardos + 11;
		textDardos.text = "Darts: " + dardos.ToString();
	}
	
	public virtual void  Gana30()
	{
		dardos = dardos + 31;
		textDardos.text = "Darts: " + dardos.ToString();
	}
	public virtual void  Mueve1()
	{
		boteMano.SetActive(true);
		padre.SendMessage("Mueve1");
	}
	public virtual void  Mueve2()
	{
		boteMano.SetActive(true);
		padre.SendMessage("Mueve2");
	}
	public virtual void  Mueve3()
	{
		boteMano.SetActive(true);
		padre.SendMessage("Mueve3");
	}
	public virtual void  Mueve4()
	{
		boteMano.SetActive(true);
		padre.SendMessage("Mueve4");
	}
	public virtual void  Dispara()
	{
		dardos--;
		// The count drops before the check. With 1 dart left, the throw happens and shows 0; the
		// next call takes it to -1 and hides the shoot button.
		if (dardos > - 1)
		{
			manejadorSonidos.SendMessage("PlayAireSound");
			direction = sight.transform.position - transform.position;
			boteMano.SetActive(false);
			padre.SendMessage("Lanza");
			newBomb = (GameObject) UnityEngine.Object.Instantiate(bomb, sight.transform.position, Quaternion.identity);
			
			newBomb.transform.Rotate(180, 0, 0);
			// The force grows with the sight's distance: an offset of 2 units gives a force of 660
			// along it.
			newBomb.GetComponent<Rigidbody>().AddForce(direction * 330);
			textDardos.text = "Darts: " + dardos.ToString();
		}
		else
		{
			botonShoot.gameObject.SetActive(false);
			textDardos.text = "Darts: 0";
		}
	}
	
	public virtual void  Main()
	{
	}
}
