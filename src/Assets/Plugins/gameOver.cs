/*
 * Shows the last score stored under "Score". If HighScoreLib finds that score in the saved top
 * five, it also fills the NewRecord label with the rank, such as "2nd", inside Japanese text.
 */
using UnityEngine;
	
public class GameOver : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
		string new_score = PlayerPrefs.GetInt("Score").ToString();

		GameObject scoreGameObject = GameObject.Find ("Score");
		((exSpriteFont)scoreGameObject.GetComponent(typeof(exSpriteFont))).text = new_score;

		string result = HighScoreLib.NewRecordText(new_score, 5);
		
		if(result != ""){
			((exSpriteFont)GameObject.Find("NewRecord").GetComponent(typeof(exSpriteFont))).text = "ランキング " + result + "位";
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	public virtual void Main () {
	}
}
