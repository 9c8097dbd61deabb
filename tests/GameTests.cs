/*
 * Drives the game's scripts through the console example: each test loads a scene, taps objects at
 * their screen position or lets seconds of frames pass, then checks the scene's objects, the
 * stored preferences or what was written to the console. Because each Load empties the scene and
 * PlayerPrefs lives for the whole run, every test starts from a fresh load and cleared
 * preferences.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs and the scene are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this clears saved scores and the sound setting
	/// before every test.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Adds 240 and 400 to turn a world position back into screen pixels, undoing
	/// Camera.ScreenToWorldPoint: button_start at (0, 160) becomes the tap "240 560".
	/// </summary>
	static void Tap (string name) {
		Vector3 p = GameObject.Find(name).transform.position;
		Program.Run((p.x + 240) + " " + (p.y + 400));
	}

	static float X (string name) {
		return GameObject.Find(name).transform.position.x;
	}

	static string Text (string name) {
		return ((exSpriteFont)GameObject.Find(name).GetComponent(typeof(exSpriteFont))).text;
	}

	/// <summary>
	/// Points Console.Out at a StringWriter while the action runs, so console writes from ads, URLs
	/// and the Android bridge can be checked as text.
	/// </summary>
	static string Output (Action action) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}

	[Fact]
	public void SaveHighScoreKeepsTheFiveBestHighestFirst () {
		HighScoreLib.SaveHighScore("3", 5);
		// The stored list is five zero-padded eight-digit scores joined by '|', with empty places
		// filled by zeros.
		Assert.Equal("00000003|00000000|00000000|00000000|00000000", PlayerPrefs.GetString("HighScores"));
		foreach(var score in new[] { "10", "7", "25", "1", "12" }){
			HighScoreLib.SaveHighScore(score, 5);
		}
		Assert.Equal("00000025|00000012|00000010|00000007|00000003", PlayerPrefs.GetString("HighScores"));
	}

	[Fact]
	public void NewRecordTextNamesTheRankOfAScoreJustSaved () {
		HighScoreLib.SaveHighScore("0", 5);
		Assert.Equal("", HighScoreLib.NewRecordText("0", 5));
		foreach(var score in new[] { "40", "30", "20", "10", "5" }){
			HighScoreLib.SaveHighScore(score, 5);
		}
		// A score found among the five saved gets its rank; 4 was never saved, so it gets an empty
		// string.
		Assert.Equal(new[] { "1st", "2nd", "3rd", "4th", "5th", "" }, new[] { "40", "30", "20", "10", "5", "4" }.Select(score => HighScoreLib.NewRecordText(score, 5)));
	}

	[Fact]
	public void HomeShowsTheBannerAtTheTop () {
		Assert.Contains("AdMob SmartBanner banner YOUR_ADMOB_AD_UNIT_ID at the Top", Output(() => Program.Load("Home")));
	}

	[Theory]
	[InlineData("Home", "button_start", "Game")]
	[InlineData("Home", "button_highscore", "HighScore")]
	[InlineData("Home", "button_help", "Help")]
	[InlineData("Home", "button_worldranking", "Home")]
	[InlineData("Help", "button_home", "Home")]
	[InlineData("GameOver", "button_retry", "Game")]
	public void MenuButtonsGoToTheirScenes (string scene, string button, string next) {
		Program.Load(scene);
		Tap(button);
		Assert.Equal(next, Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndTheAdButtonTheOfferWall () {
		Program.Load("Home");
		Assert.Contains("OpenURL market://search?q=pub:Selnodor", Output(() => Tap("button_moregames")));
		Assert.Contains("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(com.unity3d.player.UnityPlayer.currentActivity)", Output(() => Tap("button_moregames_ad")));
	}

	[Fact]
	public void SoundSwitchSwapsTheButtonsAndIsKeptForTheNextGame () {
		Program.Load("Game");
		Tap("button_sound_on");
		// Tapping "sound on" swaps the buttons: "off" takes x 170 and "on" moves to x 400, which
		// is 640 pixels and off the 480-wide screen.
		Assert.Equal((170, 400), (X("button_sound_off"), X("button_sound_on")));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Program.Load("Game");
		Assert.Equal((170, 400), (X("button_sound_off"), X("button_sound_on")));
		Tap("button_sound_off");
		Assert.Equal((170, 400), (X("button_sound_on"), X("button_sound_off")));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("0", Text("Score"));
	}

	[Fact]
	public void ATapInThePlayAreaThrowsAKnifeThereAndCountsIt () {
		Program.Load("Game");
		// Pixel (100, 300) is world (-140, -100). The second tap, near the top, adds no knife and
		// no point.
		Program.Run("100 300");
		Program.Run("100 700");
		Assert.Equal(new Vector3(-140, -100, -0.5f), Assert.Single(GameObject.scene, go => go.tag == "Knife").transform.position);
		Assert.Equal("1", Text("Score"));
	}

	[Fact]
	public void KnivesTurnUntilPausedAndPlayGoesOnAfterResume () {
		Program.Load("Game");
		Program.Run("100 300");
		Transform knife = GameObject.Find("Knife(Clone)").transform;
		// One second is 60 frames of deltaTime 1/60, which turns the knife about 50 degrees.
		Program.Run("1");
		float turn = knife.eulerAngles.z;
		Assert.Equal(50, turn, 0);
		Tap("button_pause");
		// With timeScale 0, deltaTime is 0, so the next second neither turns the knife nor lets a
		// tap throw or score.
		Assert.Equal((0f, 0f), (X("Background"), Time.timeScale));
		Program.Run("1");
		Program.Run("300 300");
		Assert.Equal((turn, "1"), (knife.eulerAngles.z, Text("Score")));
		Tap("button_resume");
		Assert.Equal((10000f, 1f), (X("Background"), Time.timeScale));
		Program.Run("1");
		Program.Run("300 300");
		Assert.True(knife.eulerAngles.z > turn);
		Assert.Equal("2", Text("Score"));
		Tap("button_pause");
		Tap("button_home");
		Assert.Equal(("Home", 1f), (Application.loadedLevelName, Time.timeScale));
	}

	[Fact]
	public void TappingAThrownKnifeEndsTheGameAndSavesTheScore () {
		// The seeded list holds 9, 5 and 1. The final score of 2 goes in third, and the last 0
		// drops off.
		PlayerPrefs.SetString("HighScores", "00000009|00000005|00000001|00000000|00000000");
		Program.Load("Game");
		Program.Run("100 300");
		Program.Run("200 300");
		Tap("Knife(Clone)");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("Score"));
		Assert.Equal("00000009|00000005|00000002|00000001|00000000", PlayerPrefs.GetString("HighScores"));
		Assert.Equal(("2", "ランキング 3rd位"), (Text("Score"), Text("NewRecord")));
	}

	[Fact]
	public void HighScoreListsTheFiveBestHighestFirst () {
		string[] rows = { "ScoreNum1", "ScoreNum2", "ScoreNum3", "ScoreNum4", "ScoreNum5" };
		Program.Load("HighScore");
		Assert.Equal(new[] { "0", "0", "0", "0", "0" }, rows.Select(Text));
		HighScoreLib.SaveHighScore("7", 5);
		HighScoreLib.SaveHighScore("12", 5);
		Program.Load("HighScore");
		Assert.Equal(new[] { "12", "7", "0", "0", "0" }, rows.Select(Text));
	}
}
