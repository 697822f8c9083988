/*
 * Drives a hand's Animator through four poses and a throw, and keeps the hand at a fixed resting
 * position. Lanza plays the throw. Retardo then drops the hand one unit, shows the held object
 * boteMano again and moves to the next pose through CambiaAnima, whose counter conteo cycles
 * through the four states.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class AnimacionMano : MonoBehaviour
{
	Animator animadorPersonaje;

	/// <summary>
	/// Pose counter for CambiaAnima. It runs 1 to 4 and then wraps to 0, so a value above 3 set in
	/// the Inspector never matches a pose again.
	/// </summary>
	public int conteo;
	public GameObject boteMano;
	// Use this for initialization
	public virtual void  Start()
	{
		animadorPersonaje = (Animator)GetComponent("Animator");
		transform.position = new Vector3(- 0.07f, - 0.82f, - 7.62f);
		
	}
	
	public virtual void  Lanza()
	{
		animadorPersonaje.Play("Take 001 0");
		StartCoroutine(Retardo());// activa el bote
	}
	
	/// <summary>
	/// The Mueve methods play one pose directly and leave conteo unchanged, so the next throw still
	/// continues from the counter's pose.
	/// </summary>
	public virtual void  Mueve1()
	{
		animadorPersonaje.Play("Take 001");
		transform.position = new Vector3(- 0.07f, - 0.82f, - 7.62f);
	}
	public virtual void  Mueve2()
	{
		animadorPersonaje.Play("Take 001 1");
		transform.position = new Vector3(- 0.07f, - 0.82f, - 7.62f);
	}
	public virtual void  Mueve3()
	{
		animadorPersonaje.Play("Take 001 2");
		transform.position = new Vector3(- 0.07f, - 0.82f, - 7.62f);
	}
	public virtual void  Mueve4()
	{
		animadorPersonaje.Play("Take 001 3");
		transform.position = new Vector3(- 0.07f, - 0.82f, - 7.62f);
	}
	
	public virtual void  CambiaAnima()
	{
		conteo++;
		if (conteo == 1)
		{
			animadorPersonaje.Play("Take 001");
		}
		if (conteo == 2)
		{
			animadorPersonaje.Play("Take 001 1");
		}
		if (conteo == 3)
		{
			animadorPersonaje.Play("Take 001 2");
		}
		if (conteo == 4)
		{
			animadorPersonaje.Play("Take 001 3");
			conteo = 0;
		}
		transform.position = new Vector3(- 0.07f, - 0.82f, - 7.62f);
	}
	
	public virtual IEnumerator  Retardo()
	{
		// suspende la rutina durante un tiempo determinado
		yield return new WaitForSeconds(0.2f);

		transform.position = new Vector3(- 0.07f, - 1.82f, - 7.62f);
		
		yield return new WaitForSeconds(0.2f);// vuelve al estado origen, y activa la animación que lanza dardos
		boteMano.SetActive(true);
		CambiaAnima();
	}
	
	public virtual void  Main()
	{
	}
}
