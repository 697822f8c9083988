/*
 * Resolves a thrown dart's first collision. A Globo-tagged object is destroyed and a two-second
 * effect takes its place; anything else gets a stuck dart copy under PadreDardos. Either way, the
 * thrown dart then destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class ColisionDardo : MonoBehaviour
{
	public GameObject dardo;
	private GameObject newDardo;
	public GameObject globoC;
	private GameObject newGloboC;
	private GameObject soundManager;

	private GameObject padreDardos;
	
	public virtual void  OnCollisionEnter(Collision colObj)
	{
		// Both objects are looked up by name on every collision rather than cached.
		soundManager = GameObject.Find("Main Camera");
		padreDardos = GameObject.Find("PadreDardos");
		if (colObj.gameObject.tag == "Globo")
		{
			newGloboC = (GameObject) UnityEngine.Object.Instantiate(globoC, transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(newGloboC.gameObject, 2);
			UnityEngine.Object.Destroy(colObj.gameObject);
			soundManager.SendMessage("PlayBombaSound");
		}
		else
		{
			newDardo = (GameObject) UnityEngine.Object.Instantiate(dardo, transform.position, Quaternion.identity);
			newDardo.transform.Rotate(180, 0, 0);
			newDardo.transform.parent = padreDardos.transform;
			soundManager.SendMessage("PlayPegaSound");
		}
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void  Main()
	{
	}
}
