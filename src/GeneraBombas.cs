/*
 * Spawns three rows of balloons at y offsets 0, -1.2 and -2.4 from this object, each parented to
 * it and turned 180 degrees about y. Each row draws a number r in [-1, 1] and places one balloon
 * at x = r. When r is far enough from the centre, a second balloon is mirrored at -r. The colour
 * table differs for each row.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class GeneraBombas : MonoBehaviour
{
	// genera los globos aleatorios
	private float randomNumber;
	public GameObject globoRojo;
	public GameObject globoVerde;
	public GameObject globoAmarillo;
	public GameObject globoAzul;
	private GameObject newGlobo;
	
	public virtual void  Genera()
	{
		randomNumber = UnityEngine.Random.Range(- 1f, 1f);
		// Near the centre (|r| < 0.3) the first balloon is yellow, otherwise green; for example, r
		// = -0.2 gives one yellow balloon at x = -0.2 and no mirror.
		if (Mathf.Abs(randomNumber) < 0.3f)
		{
			newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoAmarillo, transform.position + new Vector3(randomNumber, 0, 0), Quaternion.identity);
		}
		else
		{
			newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoVerde, transform.position + new Vector3(randomNumber, 0, 0), Quaternion.identity);
		}
		newGlobo.transform.parent = transform;
		newGlobo.transform.Rotate(0, 180, 0);
		// The mirror needs |r| > 0.5 and is red above 0.7, blue otherwise. For example, r = 0.8
		// gives green at +0.8 and red at -0.8, while r = 0.4 gives only green at 0.4.
		if (Mathf.Abs(randomNumber) > 0.5f)
		{
			if (Mathf.Abs(randomNumber) > 0.7f)
			{
				newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoRojo, transform.position + new Vector3(randomNumber * - 1, 0, 0), Quaternion.identity);
			}
			else
			{
				newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoAzul, transform.position + new Vector3(randomNumber * - 1, 0, 0), Quaternion.identity);
			}
			newGlobo.transform.Rotate(0, 180, 0);
			newGlobo.transform.parent = transform;
		}
		
		// The second row sits 1.2 units down: red near the centre, otherwise blue, with a mirrored
		// yellow or green.
		randomNumber = UnityEngine.Random.Range(- 1f, 1f);
		if (Mathf.Abs(randomNumber) < 0.3f)
		{
			newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoRojo, transform.position + new Vector3(randomNumber, - 1.2f, 0), Quaternion.identity);
		}
		else
		{
			newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoAzul, transform.position + new Vector3(randomNumber, - 1.2f, 0), Quaternion.identity);
		}
		newGlobo.transform.Rotate(0, 180, 0);
		newGlobo.transform.parent = transform;
		if (Mathf.Abs(randomNumber) > 0.5f)
		{
			if (Mathf.Abs(randomNumber) > 0.7f)
			{
				newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoAmarillo, transform.position + new Vector3(randomNumber * - 1, - 1.2f, 0), Quaternion.identity);
			}
			else
			{
				newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoVerde, transform.position + new Vector3(randomNumber * - 1, - 1.2f, 0), Quaternion.identity);
			}
			newGlobo.transform.Rotate(0, 180, 0);
			newGlobo.transform.parent = transform;
		}
		
		// The third row sits 2.4 units down: yellow near the centre, otherwise red, with a
		// mirrored blue or green.
		randomNumber = UnityEngine.Random.Range(- 1f, 1f);
		if (Mathf.Abs(randomNumber) < 0.3f)
		{
			newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoAmarillo, transform.position + new Vector3(randomNumber, - 2.4f, 0), Quaternion.identity);
		}
		else
		{
			newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoRojo, transform.position + new Vector3(randomNumber, - 2.4f, 0), Quaternion.identity);
		}
		newGlobo.transform.Rotate(0, 180, 0);
		newGlobo.transform.parent = transform;
		if (Mathf.Abs(randomNumber) > 0.5f)
		{
			if (Mathf.Abs(randomNumber) > 0.7f)
			{
				newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoAzul, transform.position + new Vector3(randomNumber * - 1, - 2.4f, 0), Quaternion.identity);
			}
			else
			{
				newGlobo = (GameObject) UnityEngine.Object.Instantiate(globoVerde, transform.position + new Vector3(randomNumber * - 1, - 2.4f, 0), Quaternion.identity);
			}
			newGlobo.transform.Rotate(0, 180, 0);
			newGlobo.transform.parent = transform;
		}
	}
	
	public virtual void  Main()
	{
	}
}
