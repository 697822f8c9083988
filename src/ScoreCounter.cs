/*
 * Counts downed enemies and saves each new total to the Score preference and the label; the count
 * starts at 0 for each component instance.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class ScoreCounter : MonoBehaviour
{
	public Text scoreText;
	private int score;

	public virtual void  EnemyDown()
	{
		score++;
		PlayerPrefs.SetInt("Score", score);
		scoreText.text = "Score: " + score.ToString();
	}
	
	public virtual void  GameOver()
	{
		SceneManager.LoadScene("GameOver");
	}
	
	public virtual void  Main()
	{
	}
}
