/*
 * Fills the labels ScoreNum1 to ScoreNum5 from the '|'-separated "HighScores" preference, or with
 * zeros when nothing is saved yet.
 */
using System;
using UnityEngine;

public class HighScore : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
		var scoreSize = 5;
		var highScore = new string[scoreSize];
		var keyName = "HighScores";
		GameObject scoreNum = null;
		
		if(PlayerPrefs.HasKey(keyName)){
			highScore = PlayerPrefs.GetString(keyName).Split('|');
		}else{
			for(var i = 0; i < scoreSize; i++){
				highScore[i] = "0";
			}
		}

		// Converting through int strips the zero padding, so a stored "00000120" is shown as
		// "120".
		for(var c = 1; c <= scoreSize; c++){
			scoreNum = GameObject.Find("ScoreNum" + c);

			((exSpriteFont)scoreNum.GetComponent(typeof(exSpriteFont))).text = Convert.ToInt32(highScore[c - 1]).ToString();
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void Main () {
	
	}
}
