using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; every method is a virtual hook that does nothing.
/// </summary>
public class Banner : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	public virtual void ShowBanner () {
		
	}
	
	public virtual void Main () {
	
	}
}
