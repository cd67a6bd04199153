/*
 * Draws the game's title screen with Unity's immediate-mode GUI and keeps the music and sound
 * toggles in PlayerPrefs. Start shows a banner ad and restores both toggles from their saved 0/1
 * values, pausing or playing the attached AudioSource to match. OnGUI then draws either the main
 * menu or the level grid, depending on the mainmnu flag. It draws an exit dialog on top whenever
 * Exitmenu is set. In the level grid, each button after the first unlocks when an earlier level's
 * PlayerPrefs key exists, and each unlocked button loads its own scene index.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {

	public Texture2D Background;

	/// <summary>
	/// Skin whose customStyles array supplies the look of every main-menu and exit-dialog button;
	/// indices 0 through 10 are read, so the skin must define at least eleven styles.
	/// </summary>
	public GUISkin MainMenuGUI;

	public Texture2D Backgroundlevel;

	public Texture2D exitBackground;

	/// <summary>
	/// Skin for the level grid: styles 0 to 14 are the unlocked level buttons, 15 is the shared
	/// locked look and 16 is the back button, so at least seventeen styles are needed.
	/// </summary>
	public GUISkin levelMenu;

	/// <summary>
	/// music and sound mirror the MusicONOFF and SoundONOFF preferences and pick which of two
	/// toggle styles OnGUI draws.
	/// </summary>
	bool music;

	bool sound;

	/// <summary>
	/// When true, the exit dialog is drawn over whichever screen is showing.
	/// </summary>
	bool Exitmenu;

	/// <summary>
	/// Selects the screen OnGUI draws: true for the main menu, false for the level grid.
	/// </summary>
	bool mainmnu=true;


	/// <summary>
	/// subject and body become the subject and text extras of the share intent built in OnGUI.
	/// </summary>
	string subject="Subject text";

	string body = "https://play.google.com/store/apps/details?id=com.velrenex.truckparkingsimulator";


	// Use this for initialization
	void Start () {


		ShowBannerAd ();

		Exitmenu = false;

		// PlayerPrefs.GetInt reads a missing key as 0, so on a first run music starts paused and
		// the toggle shows off. Any value other than 0 or 1 matches neither branch, which leaves
		// music at its default of false and the source untouched.
		if (PlayerPrefs.GetInt("MusicONOFF") ==0) {
			GetComponent<AudioSource> ().Pause ();
			music = false;
		}
		if(PlayerPrefs.GetInt("MusicONOFF") ==1){
			GetComponent<AudioSource> ().Play ();
			music = true;
		}
			// The sound flag is only stored and toggled here; nothing in this class plays audio
			// from it.
			if (PlayerPrefs.GetInt ("SoundONOFF") == 0) {

				sound = false;
			}
			if(PlayerPrefs.GetInt("SoundONOFF") ==1 ){
				sound = true;
			}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity may call OnGUI several times per frame for layout and input events. GUI.Button returns
	/// true only during the event that completes a click, so each action below runs once per click.
	/// </summary>
	void OnGUI(){

		if (mainmnu) {
			GUI.skin = MainMenuGUI;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),
				Background);

			// Button rectangles are fractions of the screen size. On a 1920x1080 screen this
			// button sits at x 57.6, y 367.2 and measures 441.6 by 216.
			if (GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.34f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [0])) {
				// Loads scene 1 of the build settings.
				Application.LoadLevel (1);
			}

			// Builds an Android ACTION_SEND intent that carries subject and body as plain text. It
			// wraps the intent in a system chooser titled Share Via and starts the chooser from
			// Unity's current activity.
			if (GUI.Button (new Rect (Screen.width * 0.09f, Screen.height * 0.54f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [3])) {
				AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
				AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
				intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
				intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
				intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
				intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);
				AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
				AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
				AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "Share Via");
				currentActivity.Call ("startActivity", chooser);
			}

			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.74f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [1])) {

				print ("More :(");
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Publisher");

			}

			if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.2f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [2])) {

				print ("Rate Us:(");
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.velrenex.truckparkingsimulator");
			}

			// Each toggle draws the style for its current state. A click flips the flag, writes
			// the new 0/1 value to PlayerPrefs and, for music, pauses or plays the source at once.
			if (music) {
				if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.4f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [4])) {
					GetComponent<AudioSource> ().Pause ();
					PlayerPrefs.SetInt ("MusicONOFF", 0);
					music = false;
				}
			} else {
				if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.4f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [5])) {
					PlayerPrefs.SetInt("MusicONOFF",1);
					GetComponent<AudioSource> ().Play ();
					music = true;
				}
			}
			if (sound == true) {
				if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.6f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [6])) {

					print ("Sound:(");
					PlayerPrefs.SetInt ("SoundONOFF", 0);
					sound = false;
				}
			} else {
				if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0.6f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [7])) {
					PlayerPrefs.SetInt ("SoundONOFF", 1);
					sound = true;
				}
			}
			// Only opens the exit dialog; the main menu stays drawn beneath it.
			if (GUI.Button (new Rect (Screen.width * 0.85f, Screen.height * 0.78f, Screen.width * 0.23f, Screen.height * 0.2f), string.Empty, MainMenuGUI.customStyles [10])) {
				Exitmenu = true;
			}
		} else {


			GUI.skin = levelMenu;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),
				Backgroundlevel);
			// The first level needs no key and loads scene 2.
			if (GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [0])) {
				Application.LoadLevel (2);
			}
			// Each later slot unlocks when the key of the level before it exists, whatever that
			// key's value. The button gated by levelK uses style K and loads scene K+2, so level1
			// unlocks the second slot, which loads scene 3. Locked slots draw style 15 and ignore
			// clicks. The slots run across five columns at x 0.03 to 0.83 and three rows at y 0.2,
			// 0.45 and 0.7.
			if (!PlayerPrefs.HasKey ("level1")) {
				GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
			} else {
				if (GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [1])) {
					Application.LoadLevel (3);
				}
			}
	
			if (!PlayerPrefs.HasKey ("level2")) {
					GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [2])) {
						Application.LoadLevel (4);
					}
				}
			if (!PlayerPrefs.HasKey ("level3")) {
					GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [3])) {
						Application.LoadLevel (5);
					}
				}
			if (!PlayerPrefs.HasKey ("level4")) {
					GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.2f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [4])) {
						Application.LoadLevel (6);
					}
				}
			if (!PlayerPrefs.HasKey ("level5")) {
					GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [5])) {
						Application.LoadLevel (7);
					}
				}
			if (!PlayerPrefs.HasKey ("level6")) {
					GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [6])) {
						Application.LoadLevel (8);
					}
				}
			if (!PlayerPrefs.HasKey ("level7")) {
					GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [7])) {
						Application.LoadLevel (9);
					}
				}
			if (!PlayerPrefs.HasKey ("level8")) {
					GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [8])) {
						Application.LoadLevel (10);
					}
				}
			if (!PlayerPrefs.HasKey ("level9")) {
					GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [9])) {
						Application.LoadLevel (11);
					}
				}
			if (!PlayerPrefs.HasKey ("level10")) {
					GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [10])) {
						Application.LoadLevel (12);
					}
				}
			if (!PlayerPrefs.HasKey ("level11")) {
					GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [11])) {
						Application.LoadLevel (13);
					}
				}
			if (!PlayerPrefs.HasKey ("level12")) {
					GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.43f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [12])) {
						Application.LoadLevel (14);
					}
				}
			if (!PlayerPrefs.HasKey ("level13")) {
					GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.63f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [13])) {
						Application.LoadLevel (15);
					}
				}
			if (!PlayerPrefs.HasKey ("level14")) {
					GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [15]);
				} else {
					if (GUI.Button (new Rect (Screen.width * 0.83f, Screen.height * 0.7f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles [14])) {
						Application.LoadLevel (16);
					}
				}
				
			// The back button switches mainmnu so the next OnGUI call draws the main menu.
			if (GUI.Button (new Rect (Screen.width * 0.05f, Screen.height * 0.05f, Screen.width * 0.09f, Screen.height * 0.09f), string.Empty, levelMenu.customStyles [16])) {
				mainmnu = true;
			}
		}
		// The dialog is drawn after both screens, so its texture sits on top of them.
		if (Exitmenu) {
			GUI.DrawTexture (new Rect(Screen.width*0.15f,Screen.height*0.22f,Screen.width*0.66f,Screen.height*0.66f),
				exitBackground);
			// Closes the dialog and shows the main menu; the loaded scene index is only logged.
			if (GUI.Button(new Rect (Screen.width*0.5f,Screen.height*0.63f ,Screen.width*0.2f,Screen.height*0.25f), string.Empty,MainMenuGUI.customStyles[8])) {
				print (Application.loadedLevel);
				mainmnu = true;
				Exitmenu = false;
			}

			// Ends the application.
			if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.63f, Screen.width * 0.2f, Screen.height * 0.25f), string.Empty, MainMenuGUI.customStyles [9])) {
				print ("Mainmenu :(");
				Application.Quit ();
			}

		}
		
	}
	/// <summary>
	/// Each call creates a new standard-size banner anchored at the top and loads a default ad
	/// request into it. Start calls this once per scene load.
	/// </summary>
	void ShowBannerAd(){
		string adUnitId = "YOUR_AD_UNIT_ID";
		// The request is built with no extra targeting or options.
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
		GoogleMobileAds.Api.BannerView banner = new GoogleMobileAds.Api.BannerView (adUnitId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);
		banner.LoadAd (request);
	}
}
