/*
 * Runs the play scene. A left click can press the pause, resume or home button, or hit an object
 * tagged "Knife", which ends the game. Otherwise it drops a new knife at the click point and adds
 * a point. The static fields are shared: Button moves the cached sound buttons through them, and
 * Knife reads pause. The pause button also stops time, but the game-over path only sets pause, so
 * its blink animation and wait keep running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour {
	public GameObject knifeGameObject;
	[System.NonSerialized]
	public static GameObject button_sound_onGameObject;
	[System.NonSerialized]
	public static GameObject button_sound_offGameObject;
	[System.NonSerialized]
	public static GameObject scoreGameObject;
	
	GameObject bgGameObject;

	[System.NonSerialized]
	public static int score;
	[System.NonSerialized]
	public static bool pause;
	[System.NonSerialized]
	public static int sound;
	[System.NonSerialized]
	public static float speed;
	[System.NonSerialized]
	public static bool sound_on;

	// Use this for initialization
	public virtual void Awake () {
		// Cached in statics so Button can move the sound buttons.
		button_sound_onGameObject = GameObject.Find("button_sound_on");
		button_sound_offGameObject = GameObject.Find("button_sound_off");
		scoreGameObject = GameObject.Find ("Score");
		score = 0;
		sound_on = true;
		pause = false;
		bgGameObject = GameObject.Find ("Background");

		// The default 1 means sound is on when no choice has been stored yet.
		sound = PlayerPrefs.GetInt ("Sound", 1);

		// Same layout swap as Button's mute branch, so the screen matches the stored setting.
		if(sound == 0){
			float x = button_sound_onGameObject.transform.position.x;
			
			Vector3 temp_positionA = button_sound_offGameObject.transform.position;
			temp_positionA.x = x;
			button_sound_offGameObject.transform.position = temp_positionA;
			
			Vector3 temp_positionB = button_sound_onGameObject.transform.position;
			temp_positionB.x = 400;
			button_sound_onGameObject.transform.position = temp_positionB;
		}
	}

	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {

		//クリック操作
		if(Input.GetMouseButtonDown(0)){ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(ray, out hit, 10000)){

				if("button_pause" == hit.collider.gameObject.name){
					pause = true;
					// The background overlay is shown by moving it to x=0 and hidden by moving it
					// to x=10000.
					Vector3 temp_position = bgGameObject.transform.position;
					temp_position.x = 0;
					bgGameObject.transform.position = temp_position;
					Time.timeScale = 0;
				}
				
				if("button_resume" == hit.collider.gameObject.name){
					pause = false;
					Vector3 temp_position = bgGameObject.transform.position;
					temp_position.x = 10000;
					bgGameObject.transform.position = temp_position;
					Time.timeScale = 1;
					// Returning here keeps this click from also dropping a knife.
					return;
				}
				
				if("button_home" == hit.collider.gameObject.name){
					Vector3 temp_position = bgGameObject.transform.position;
					temp_position.x = 10000;
					bgGameObject.transform.position = temp_position;
					// Time.timeScale is global and survives scene loads, so it is reset to 1
					// before leaving a paused game.
					Time.timeScale = 1;
					Application.LoadLevel("Home");
				}			
			
				//ゲームオーバー処理
				if("Knife" == hit.collider.gameObject.tag){
					// A second knife hit during the game-over animation is ignored, so GameOver
					// starts only once.
					if(pause){
						return;
					}
					pause = true;
					
					StartCoroutine(GameOver(hit.collider.gameObject));
				}
			}
			
			// Blocks knife placement while paused, including on the click that pressed pause or
			// hit a knife.
			if(pause){
				return;
			}
			
			//ナイフの投下場所を決める
			Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Only clicks whose world y is below 174.6783 drop a knife and score.
			if(position.y < 174.6783f){
				position.z = -0.5f;
				Instantiate(knifeGameObject, position, Quaternion.identity);

				score++;
				((exSpriteFont)scoreGameObject.GetComponent(typeof(exSpriteFont))).text = score.ToString();
			}
		}
		
		if(Input.GetMouseButton(0))
		{
		}
		
		if(Input.GetMouseButtonUp(0))
		{
		}
	}

	/// <summary>
	/// Blinks the hit knife three times with six 0.2-second scale tweens spaced 0.2 seconds apart,
	/// then waits the full 1.2 seconds. After that it stores the score under "Score" for the result
	/// scene, merges it into the five-entry high-score list and loads that scene.
	/// </summary>
	public virtual IEnumerator GameOver(GameObject go) {
		iTween.ScaleTo(go, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "delay", 0f));
		iTween.ScaleTo(go, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.2f, "delay", 0.2f));
		iTween.ScaleTo(go, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "delay", 0.4f));
		iTween.ScaleTo(go, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.2f, "delay", 0.6f));
		iTween.ScaleTo(go, iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.2f, "delay", 0.8f));
		iTween.ScaleTo(go, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.2f, "delay", 1f));
		
		yield return new WaitForSeconds(1.2f);
		
		PlayerPrefs.SetInt("Score", score);		
		
		HighScoreLib.SaveHighScore(score.ToString(), 5);
		Application.LoadLevel("GameOver");
	}
	
	public virtual void Main () {
	
	}
}
