// Stand-in for the iTween animation plug-in: no animation is played; ScaleTo sets the scale that the tween ends on.
using System.Collections;
using UnityEngine;

public class iTween {
	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable();
		for(int i = 0; i < args.Length; i += 2){
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		target.transform.localScale = (Vector3)args["scale"];
	}
}
