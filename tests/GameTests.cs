/*
 * Plays the whole program under xUnit: each test clears PlayerPrefs, points standard input and
 * output at strings, runs Program.Main from a build index, and then checks the printed lines,
 * Engine's objects and the saved prefs. Engine, PlayerPrefs, Console and Application are static,
 * so parallel runs are turned off, and later Run calls in one test see prefs saved by earlier ones
 * because Engine.Start keeps them. Objects found after a run belong to the last scene loaded.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game through the start: its build list, on its 1280 x 720 screen, fed the
/// commands a player would type. Rects are those the scripts compute for that screen.
/// </summary>
public class GameTests {

	/// <summary>
	/// The address that both the share intent and a main-menu click are expected to carry.
	/// </summary>
	const string store = "https://play.google.com/store/apps/details?id=com.velrenex.truckparkingsimulator";

	/// <summary>
	/// xUnit makes a new instance for each test, so this clearing runs before every test.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// Main's loop ends when ReadLine returns null at the end of the commands, so every run stops
	/// either there or on quit.
	/// </summary>
	static string Run (string commands, int level = 0) {
		var output = new StringWriter ();
		Console.SetOut (output);
		Console.SetIn (new StringReader (commands));
		// Main parses args[0] as the starting build index.
		Program.Main (new[] { level.ToString () });
		return output.ToString ();
	}

	static GameObject Find (string name) {
		return Engine.objects.Find (o => o.name == name);
	}

	/// <summary>
	/// Counts non-overlapping occurrences: "a b a" split on "a" gives 3 pieces, so the result is 2.
	/// </summary>
	static int Count (string text, string part) {
		return text.Split (part).Length - 1;
	}

	[Fact]
	public void MainMenuRequestsABannerOpensTheStorePagesAndPlays () {
		string output = Run ("click 300 600\nclick 1200 200\nclick 100 300");
		Assert.Contains ("GoogleMobileAds: banner YOUR_AD_UNIT_ID (Banner) requested at the Top", output);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example+Publisher", output);
		Assert.Contains ("OpenURL " + store, output);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ShareStartsASendIntentThroughAChooser () {
		string output = Run ("click 200 450");
		Assert.Contains (string.Join (Environment.NewLine,
			"AndroidJava new android.content.Intent()",
			"AndroidJava android.content.Intent.setAction(ACTION_SEND)",
			"AndroidJava android.content.Intent.setType(text/plain)",
			"AndroidJava android.content.Intent.putExtra(EXTRA_SUBJECT, Subject text)",
			"AndroidJava android.content.Intent.putExtra(EXTRA_TEXT, " + store + ")",
			"AndroidJava android.content.Intent.createChooser(android.content.Intent, Share Via)",
			"AndroidJava com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.createChooser)"), output);
	}

	[Fact]
	public void MusicAndSoundAreSavedAndTheNextScenesReadThemBack () {
		// The first show draws styles 5 and 7 at these rects, and the show after the two clicks
		// draws 4 and 6 at the same rects, so both buttons change their style.
		string output = Run ("show\nclick 1200 350\nclick 1200 500\nshow\nclick 100 300\nwait 0.1");
		Assert.Contains ("button MainMenuGUI 5 (1152, 288, 294.4, 144)", output);
		Assert.Contains ("button MainMenuGUI 7 (1152, 432, 294.4, 144)", output);
		Assert.Contains ("button MainMenuGUI 4 (1152, 288, 294.4, 144)", output);
		Assert.Contains ("button MainMenuGUI 6 (1152, 432, 294.4, 144)", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundONOFF"));
		Assert.True (Find ("levels").GetComponent<AudioSource> ().isPlaying);

		// A fresh run keeps the prefs, so the scene loaded by this click reads back the values
		// saved above.
		Run ("click 100 200\nwait 0.1", 1);
		Assert.True (Find ("camera").GetComponent<AudioSource> ().isPlaying);

		Run ("show");
		Assert.True (Find ("menu").GetComponent<AudioSource> ().isPlaying);
		Run ("click 1200 350");
		Assert.Equal (0, PlayerPrefs.GetInt ("MusicONOFF"));
		Assert.False (Find ("menu").GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void ExitDialogOpensClosesOnNoAndQuitsOnYes () {
		// The yes click sets Engine.quit, so Main stops before the last show, and only the show
		// after the first click draws the dialog.
		string output = Run ("click 1100 600\nshow\nclick 700 500\nshow\nclick 1100 600\nclick 550 600\nshow");
		Assert.Equal (1, Count (output, "texture exitBackground (192, 158.4, 844.8, 475.2)"));
		Assert.Contains ("Application.Quit", output);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LevelPickerOpensTheFirstTileAndOnlyUnlockedOthers () {
		// Without a level1 pref, the click on the second tile loads nothing.
		string output = Run ("show\nclick 300 200\nclick 100 200", 1);
		Assert.Contains ("button levelMenu 15 (294.4, 144, 192, 129.6)", output);
		Assert.DoesNotContain ("Loaded scene 4", output);
		Assert.Equal (3, Application.loadedLevel);

		PlayerPrefs.SetString ("level1", "123");
		Run ("click 300 200", 1);
		Assert.Equal (4, Application.loadedLevel);

		// Two lines: one from Start and one from the click.
		Assert.Equal (2, Count (Run ("click 600 650", 1), "Loaded scene 1 levels"));
	}

	[Fact]
	public void FinishCompletesTheLevelOnceAndUnlocksTheNext () {
		// Each of the two shows draws the completion panel, and the later Water and Ground hits
		// add no failure panel.
		string output = Run ("hit Finish\nshow\nhit Water\nhit Ground\nshow\nclick 800 500", 3);
		Assert.Equal (2, Count (output, "texture Completebackgrnd (192, 158.4, 844.8, 475.2)"));
		Assert.DoesNotContain ("failbackgrnd", output);
		Assert.Equal (1, Count (output, "SHOW AD XXX"));
		Assert.Equal (1, PlayerPrefs.GetInt ("a"));
		Assert.True (PlayerPrefs.HasKey ("level1"));
		Assert.Equal (4, Application.loadedLevel);

		Assert.Equal (2, Count (Run ("hit Finish\nclick 600 500", 3), "Loaded scene 3 level1"));
		// Starting at build index 16, the same click ends at the menu.
		Run ("hit Finish\nclick 600 500", 16);
		Assert.Equal (0, Application.loadedLevel);
		Run ("hit Finish\nclick 400 500", 3);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void WaterOrGroundFailsTheLevelOnceAndHidesTheCanvas () {
		// Show lists only active objects, so a missing "canvas at" line means the canvas was
		// deactivated.
		string output = Run ("hit Water\nhit Finish\nshow\nclick 700 500", 3);
		Assert.Contains ("texture failbackgrnd (192, 158.4, 844.8, 475.2)", output);
		Assert.DoesNotContain ("Completebackgrnd", output);
		Assert.False (PlayerPrefs.HasKey ("level1"));
		Assert.DoesNotContain ("canvas at", output);
		Assert.Equal (2, Count (output, "Loaded scene 3 level1"));

		// The ad counter reaches 2 because the first run's value stays in PlayerPrefs.
		output = Run ("hit Ground\nwait 2\nshow\nclick 450 500", 3);
		Assert.Equal (1, Count (output, "SHOW AD XXX"));
		Assert.Equal (2, PlayerPrefs.GetInt ("a"));
		Assert.Contains ("texture failbackgrnd", output);
		Assert.DoesNotContain ("canvas at", output);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void CountdownRunsFrom180AndFailsTheLevelAtZero () {
		// Show runs one frame before it prints, so the label already reads 179, and wait 10 is 500
		// frames of 0.02 s.
		string output = Run ("show\nwait 10\nshow", 3);
		Assert.Contains ("label \" Time: 179\"", output);
		Assert.Contains ("label \" Time: 169\"", output);
		output = Run ("wait 180\nshow", 3);
		Assert.Contains ("texture failbackgrnd", output);
		Assert.DoesNotContain ("label", output);
	}

	[Fact]
	public void PauseFreezesTheCarAndTheCountdownUntilResumed () {
		Run ("click 1200 40", 3);
		Assert.Equal (RigidbodyConstraints.FreezeAll, Find ("car").GetComponent<Rigidbody> ().constraints);

		// About 250 frames pass while paused, but after resuming and one more second the label
		// reads 178, so the paused time was not counted.
		string output = Run ("click 1200 40\nwait 5\nshow\nclick 800 500\nwait 1\nshow", 3);
		Assert.Contains ("texture pausedbackground (192, 158.4, 844.8, 475.2)", output);
		Assert.Contains ("label \" Time: 178\"", output);
		Assert.Equal (RigidbodyConstraints.None, Find ("car").GetComponent<Rigidbody> ().constraints);

		Assert.Equal (2, Count (Run ("click 1200 40\nclick 600 500", 3), "Loaded scene 3 level1"));
		Run ("click 1200 40\nclick 400 500", 3);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void BackKeyShowsTheStartAppAdFirstAndThenQuits () {
		string output = Run ("key Escape");
		Assert.Contains ("StartApp: ad shown on back press from startapp", output);
		Assert.False (Engine.quit);
		// A fresh run followed by two presses of Escape ends in quit.
		Run ("key Escape\nkey Escape");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void DrivingOverlayCountsDownAndAnswersItsButtonsAndTouches () {
		// Touches use a bottom-left origin, so touch 1180 70 lies near the bottom of the screen
		// and 1180 650 near the top.
		string output = Run ("show\nclick 1200 650\nclick 1000 650\nclick 1200 450\nclick 50 40\nclick 1200 40\ntouch 1180 70", 2);
		Assert.Contains ("label \" Time: 19\"", output);
		foreach (string word in new[] { "race :(", "Break :(", "Tooglegear :(", "Cam  :(", "pause :(", "you touch me " })
			Assert.Contains (word, output);
		Assert.DoesNotContain ("you touch me ", Run ("touch 1180 650", 2));
	}

	[Fact]
	public void CameraEasesBehindTheCarAndLooksAtIt () {
		// After five frames the camera's yaw is only partway toward the car's 90.
		Run ("move 20 2 30 90\nwait 0.1", 3);
		var camera = Find ("camera").transform;
		Assert.InRange (camera.eulerAngles.y, 1, 89);

		// After 5 s the camera sits 10 units behind the car, which heads along +x, and 5 units
		// above it. LookAt from (10, 7, 30) toward (20, 2, 30) gives a pitch of atan2(5, 10),
		// about 26.6.
		Run ("move 20 2 30 90\nwait 5", 3);
		camera = Find ("camera").transform;
		Assert.Equal (10, camera.position.x, 2);
		Assert.Equal (7, camera.position.y, 2);
		Assert.Equal (30, camera.position.z, 2);
		Assert.Equal (90, camera.eulerAngles.y, 2);
		Assert.Equal (26.6, camera.eulerAngles.x, 1);
	}

	[Fact]
	public void TimedActionsRunAtTheirDelaysFromAwake () {
		// Delays count from Awake: the hint appears at 1 s, the crate goes at 2 s, the hint goes
		// at 3 s, and the scene reloads at 20 s.
		Run ("wait 0.9", 2);
		Assert.False (Find ("hint").activeSelf);
		Run ("wait 1.1", 2);
		Assert.True (Find ("hint").activeSelf);
		Assert.NotNull (Find ("crate"));
		Run ("wait 2.1", 2);
		Assert.Null (Find ("crate"));
		Run ("wait 3.1", 2);
		Assert.False (Find ("hint").activeSelf);
		Assert.Equal (1, Count (Run ("wait 19.9", 2), "Loaded scene 2 drive"));
		Assert.Equal (2, Count (Run ("wait 20.1", 2), "Loaded scene 2 drive"));
	}

	[Fact]
	public void SmokeIsDestroyedAfterItsTimeoutAndItsSparkStays () {
		// Destroy removes children still attached to the smoke, so the spark survives only because
		// the smoke detaches it first.
		Run ("wait 1.9", 3);
		Assert.NotNull (Find ("smoke"));
		Run ("wait 2.1", 3);
		Assert.Null (Find ("smoke"));
		Assert.Null (Find ("spark").transform.parent);
	}
}
