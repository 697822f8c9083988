/*
 * Every tenth frame, spawns a copy of the bio prefab at a random whole-number x and y 1, parented
 * under the scene object named Ecosystem.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class BioEnemyGenerator : MonoBehaviour
{
	public GameObject bio;
	private float randomNumber;
	private GameObject newBio;
	private GameObject ecosystem;
	private byte counter;

	// Use this for initialization
	public virtual void  Start()
	{
		ecosystem = GameObject.Find("Ecosystem");
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
		counter++;
		if (counter == 10)
		{
			GenerateLife();
			counter = 0;
		}
	}
	
	public virtual void  GenerateLife()
	{
		// The integer overload of Random.Range excludes its maximum, so x is one of -5 to 4.
		randomNumber = Mathf.RoundToInt(UnityEngine.Random.Range(- 5, 5));
		newBio = (GameObject) UnityEngine.Object.Instantiate(bio, new Vector3(randomNumber, 1, 0), Quaternion.identity);
		newBio.transform.parent = ecosystem.transform;
	}
	
	public virtual void  Main()
	{
	}
}
