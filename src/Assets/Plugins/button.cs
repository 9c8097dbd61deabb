/*
 * Handles clicks in the menu scenes. Each left click is raycast into the scene, and the name of
 * the object it hits decides what happens: a scene load, an Android call or a sound toggle. Scene
 * buttons start the buttonDown flash and then call Application.LoadLevel. The sound buttons move
 * GameController's static button objects and store the choice under "Sound", so
 * GameController.Awake must have filled those statics in the same scene first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Button : MonoBehaviour {
	GameObject button_sound_onGameObject;
	GameObject button_sound_offGameObject;

	// Use this for initialization
	public virtual void Start () {
		button_sound_onGameObject = GameObject.Find("button_sound_on");
		button_sound_offGameObject = GameObject.Find("button_sound_off");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetMouseButtonDown(0)){ 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			
			// Only colliders within 10000 units of the camera count, and a click that hits nothing
			// does nothing.
			if(Physics.Raycast(ray, out hit, 10000)){
				string gameobject_name = hit.collider.gameObject.name;
				
				if(gameobject_name == "button_start"){
					StartCoroutine(buttonDown("button_start"));
					Application.LoadLevel("Game");
				}else if(gameobject_name == "button_highscore"){
					StartCoroutine(buttonDown("button_highscore"));
					Application.LoadLevel("HighScore");
				}else if(gameobject_name == "button_home"){
					StartCoroutine(buttonDown("button_home"));
					Application.LoadLevel("Home");
				}else if(gameobject_name == "button_retry"){
					StartCoroutine(buttonDown ("button_retry"));
					Application.LoadLevel("Game");
				}else if(gameobject_name == "button_help"){
					StartCoroutine(buttonDown ("button_help"));
					Application.LoadLevel("Help");
				}else if(gameobject_name == "button_moregames"){
					Application.OpenURL ("market://search?q=pub:Selnodor");
				}
				else if(gameobject_name == "button_worldranking"){
					return;
				}
				else if(gameobject_name == "button_moregames_ad"){
					moregameAD();
				}
				else if(gameobject_name == "button_sound_on"){
					// Swaps the two sound buttons by x only. The off button takes the on button's
					// x and the on button is parked at x=400. For example, with the on button at
					// x=120, off moves to 120 and on moves to 400.
					float x = GameController.button_sound_onGameObject.transform.position.x;
					
					Vector3 temp_positionA = GameController.button_sound_offGameObject.transform.position;
					temp_positionA.x = x;
					GameController.button_sound_offGameObject.transform.position = temp_positionA;
					
					Vector3 temp_positionB = GameController.button_sound_onGameObject.transform.position;
					temp_positionB.x = 400;
					GameController.button_sound_onGameObject.transform.position = temp_positionB;
					
					// 0 means muted, and because it is stored, GameController.Awake rebuilds the
					// same button layout on the next visit.
					GameController.sound = 0;
					PlayerPrefs.SetInt ("Sound", GameController.sound);
					
				}else if(gameobject_name == "button_sound_off"){
					// Mirror of the branch above: the on button returns to the off button's x and
					// the off button is parked at 400.
					float x = GameController.button_sound_offGameObject.transform.position.x;

					Vector3 temp_positionA = GameController.button_sound_onGameObject.transform.position;
					temp_positionA.x = x;
					GameController.button_sound_onGameObject.transform.position = temp_positionA;

					Vector3 temp_positionB = GameController.button_sound_offGameObject.transform.position;
					temp_positionB.x = 400;
					GameController.button_sound_offGameObject.transform.position = temp_positionB;
					
					GameController.sound = 1;
					PlayerPrefs.SetInt ("Sound", GameController.sound);
				}
			}
		}
	}
	
	public virtual void moregameAD () {
		// Builds a Java object through Unity's Android bridge and calls its show method with the
		// running Unity activity, so this works only on an Android player.
		AndroidJavaObject ad = new AndroidJavaObject("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		ad.Call("show", jo);
	}
	
	/// <summary>
	/// Turns the named button's exSpriteFont gray for 0.1 seconds and then black. If the object has
	/// no exSpriteFont, the coroutine ends at once.
	/// </summary>
	public virtual IEnumerator buttonDown (string name) {
		if(!GameObject.Find(name).GetComponent(typeof(exSpriteFont))){
			yield break;
		}
		else{
			((exSpriteFont)GameObject.Find (name).GetComponent(typeof(exSpriteFont))).topColor = Color.gray;
			((exSpriteFont)GameObject.Find (name).GetComponent(typeof(exSpriteFont))).botColor = Color.gray;
		}
		
		yield return new WaitForSeconds(0.1f);
		
		((exSpriteFont)GameObject.Find (name).GetComponent(typeof(exSpriteFont))).topColor = Color.black;
		((exSpriteFont)GameObject.Find (name).GetComponent(typeof(exSpriteFont))).botColor = Color.black;
	}
	
	public virtual void Main () {
	
	}
}
