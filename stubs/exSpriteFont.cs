// Stand-in for ex2D's sprite font (exSpriteFont): a component holding the text it would draw and its colours.
using UnityEngine;

public class exSpriteFont : MonoBehaviour {
	public string text = "";
	public Color topColor, botColor;
}
