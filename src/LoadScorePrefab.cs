using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class LoadScorePrefab : MonoBehaviour
{
	//lee el porcentaje de la PlayerPref "score" y lo pasa a int en escena

	private float scoreLevel;
	public Text scoreText;
	private int score;
	
	// Use this for initialization
	public virtual void  Start()
	{
	
		// Reads the stored fraction; a missing key reads as 0. Example: 0.456 × 100 = 45.6,
		// floored to 45 %.
		scoreLevel = PlayerPrefs.GetFloat("score");
		scoreLevel *= 100;
		score = Mathf.FloorToInt(scoreLevel);
		scoreText.text = "Damage: " + score.ToString() + " %";
	}
	
	public virtual void  Main()
	{
	}
}
