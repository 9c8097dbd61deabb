// The start: plays the Unity engine's part for the game's scripts, as Unity can't run here. It builds each scene with
// the objects that the scripts look up, runs frames, turns typed lines into taps and prints what a player would see.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public class Program {
	public static void Main () {
		Load("Home");
		Console.Write(Screen());
		for(string line; (line = Console.ReadLine()) != null; ){
			Run(line);
			Console.Write(Screen());
		}
	}

	// "x y" taps the screen at that pixel (480 x 800, origin at the bottom left) for one frame;
	// a single number lets that many seconds pass in frames of 1/60 s.
	public static void Run (string line) {
		// Parsing uses the invariant culture, so "0.5" reads the same in every locale. A word that
		// is not a number makes float.Parse throw, and a line with no numbers or more than two
		// does nothing.
		var numbers = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), n => float.Parse(n, CultureInfo.InvariantCulture));
		if(numbers.Length == 2){
			Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
			Input.tapped = true;
			Frame();
			Input.tapped = false;
		}else if(numbers.Length == 1){
			// Seconds are rounded to whole frames, so 0.5 gives 30 frames. Zero, a negative number
			// or anything under 1/120 s runs no frame.
			for(int i = (int)Math.Round(numbers[0] * 60); i > 0; i--){
				Frame();
			}
		}
	}

	public static void Frame () {
		// Frame time follows timeScale, so with timeScale 0 (paused) every frame has deltaTime 0.
		Time.deltaTime = Time.timeScale / 60;
		// A snapshot, so objects cloned during Update get no Update until the next frame and the
		// list is not changed while it is being walked.
		Send(GameObject.scene.ToArray(), "Update");
		// The level loads only after every Update of the frame has run.
		if(Application.levelToLoad != null){
			Load(Application.levelToLoad);
		}
	}

	// Drops the last scene's objects, creates those that the scripts look up in this one, then calls Awake and Start.
	public static void Load (string level) {
		GameObject.scene.Clear();
		Application.levelToLoad = null;
		Application.loadedLevelName = level;
		if(level == "Home"){
			Add("Home", 0, 0).AddComponent<Home>();
			AddButtons(160, "button_start", "button_highscore", "button_help", "button_worldranking", "button_moregames", "button_moregames_ad");
		}else if(level == "Game"){
			// The knife is a template for Instantiate, so it is taken out of the scene. It is
			// never drawn, updated or hit by a raycast, but its clones are.
			var knife = new GameObject("Knife");
			GameObject.scene.Remove(knife);
			knife.tag = "Knife";
			knife.AddComponent<Knife>();
			knife.AddComponent<Collider>().size = new Vector3(30, 120, 0);
			Add("GameController", 0, 0).AddComponent<GameController>().knifeGameObject = knife;
			Add("Score", 0, 350).AddComponent<exSpriteFont>().text = "0";
			// At x 10000 it lies far off the 480-wide screen. The tests expect pause to move it to
			// x 0.
			Add("Background", 10000, 0);
			AddButton("button_pause", -170, 350);
			AddButton("button_sound_on", 170, 350);
			// At x 400 this is off screen. The sound switch swaps it with button_sound_on at 170.
			AddButton("button_sound_off", 400, 350);
			AddButton("button_resume", -90, 250);
			AddButton("button_home", 90, 250);
		}else if(level == "GameOver"){
			Add("GameOver", 0, 0).AddComponent<GameOver>();
			Add("Score", 0, 100).AddComponent<exSpriteFont>();
			Add("NewRecord", 0, 0).AddComponent<exSpriteFont>();
			AddButtons(-150, "button_retry", "button_home");
		}else if(level == "HighScore"){
			Add("HighScore", 0, 0).AddComponent<HighScore>();
			for(int i = 1; i <= 5; i++){
				Add("ScoreNum" + i, 0, 330 - 80 * i).AddComponent<exSpriteFont>();
			}
			AddButton("button_home", 0, -250);
		}else{
			// Help: its art is a blank placeholder, so nothing is drawn.
			AddButton("button_home", 0, -250);
		}
		Add("Button", 0, 0).AddComponent<Button>();
		// Every Awake runs before any Start.
		var objects = GameObject.scene.ToArray();
		Send(objects, "Awake");
		Send(objects, "Start");
	}

	public static string Screen () {
		var screen = new StringBuilder(Application.loadedLevelName + "\n");
		foreach(var go in GameObject.scene){
			Vector3 p = go.transform.position;
			// Prints screen pixels (world plus 240, 400), so Score at (0, 350) shows as (240,
			// 750).
			screen.Append(FormattableString.Invariant($"  {go.name} ({p.x + 240:0.#}, {p.y + 400:0.#})"));
			var font = (exSpriteFont)go.GetComponent(typeof(exSpriteFont));
			if(font){
				screen.Append(" \"" + font.text + "\"");
			}
			if(go.transform.eulerAngles.z != 0){
				screen.Append(FormattableString.Invariant($" turned {go.transform.eulerAngles.z:0.#}°"));
			}
			screen.AppendLine();
		}
		return screen.ToString();
	}

	// Calls the named message on each component that has it, as Unity does.
	static void Send (GameObject[] objects, string message) {
		foreach(var go in objects){
			foreach(var c in go.components){
				c.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(c, null);
			}
		}
	}

	static GameObject Add (string name, float x, float y) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static void AddButton (string name, float x, float y) {
		var go = Add(name, x, y);
		go.AddComponent<Collider>().size = new Vector3(160, 60, 0);
		// Drops the "button_" prefix, so "button_start" shows "START".
		go.AddComponent<exSpriteFont>().text = name.Substring(7).ToUpper();
	}

	static void AddButtons (float y, params string[] names) {
		foreach(var name in names){
			AddButton(name, 0, y);
			// Buttons sit 80 apart. From 160, the six Home buttons take y 160, 80, 0, -80, -160
			// and -240.
			y -= 80;
		}
	}
}
