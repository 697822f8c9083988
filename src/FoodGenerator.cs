/*
 * When an object tagged Bio enters this 2D trigger, loads the BioPlayer prefab from Resources and
 * spawns it under Ecosystem at (0, 1, 0).
 */
using System;
using Boo.Lang;
using UnityEngine;

// Instanciar Bio
[Serializable]
public class FoodGenerator : MonoBehaviour
{
	private GameObject newBio;
	private GameObject ecosystem;
	
	// Use this for initialization
	public virtual void  Start()
	{
		ecosystem = GameObject.Find("Ecosystem");
	}
	
	public virtual void  OnTriggerEnter2D(Collider2D colObj)
	{
		if (colObj.transform.tag == "Bio")
		{
			newBio = (GameObject)UnityEngine.Object.Instantiate( (GameObject)Resources.Load("BioPlayer", typeof(GameObject)));
			newBio.transform.parent = ecosystem.transform;
			// This is set after parenting, so it is a world position.
			newBio.transform.position = new Vector3(0, 1, 0);
		}
	}
	
	public virtual void  Main()
	{
	}
}
