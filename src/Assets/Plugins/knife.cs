using UnityEngine;

public class Knife : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Spins 50 degrees per second about z; stops while paused.
		if(!GameController.pause){
			transform.Rotate(new Vector3(0, 0, Time.deltaTime * 50));
		}			
	}
	
	public virtual void Main () {
	
	}
}
