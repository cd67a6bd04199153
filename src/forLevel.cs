/*
 * Runs a two-screen menu drawn with Unity's immediate-mode GUI: a main menu and a level-select
 * grid, one of which is picked on each OnGUI pass by the mainmnu flag, with an exit confirmation
 * panel drawn over it when Exitmenu is set. Start reads the music and sound on/off choices from
 * PlayerPrefs and plays or pauses the attached AudioSource, and the toggle buttons write those
 * choices back so they persist between runs. The main menu shares text through an Android chooser,
 * opens URLs and switches to the level grid. In the grid, a level's button is unlocked by the
 * presence of a PlayerPrefs key and loads a scene by build index. Since mainmnu is not set in
 * Start, it begins false and the level grid is the first screen drawn.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;


/// <summary>
/// Needs an AudioSource on the same GameObject, because Start and the music toggle call
/// GetComponent&lt;AudioSource&gt;() and use the result directly.
/// </summary>
public class forLevel : MonoBehaviour
{
    /// <summary>
    /// Full-screen image drawn first on the main menu, so the buttons paint over it.
    /// </summary>
    public Texture2D Background;
    /// <summary>
    /// Main menu skin: custom styles 0 to 7 and 10 are main menu buttons and 8 and 9 are the exit
    /// panel buttons, so it needs at least 11 custom styles or indexing fails.
    /// </summary>
    public GUISkin MainMenuGUI;
    /// <summary>
    /// Full-screen image behind the level grid.
    /// </summary>
    public Texture2D Backgroundlevel;
    /// <summary>
    /// Drawn at 66% of the screen's width and height behind the two exit panel buttons.
    /// </summary>
    public Texture2D exitBackground;
    /// <summary>
    /// Level skin needing at least 17 custom styles: 0 to 14 for unlocked level buttons, 15 for the
    /// shared locked look, and 16 for the back button.
    /// </summary>
    public GUISkin levelMenu;
    /// <summary>
    /// Mirrors the MusicONOFF pref and decides which of custom styles 4 and 5 draws the music
    /// toggle.
    /// </summary>
    bool music;
    /// <summary>
    /// True draws the main menu, false draws the level grid; as a field it starts false.
    /// </summary>
    bool mainmnu;
    bool sound;
    /// <summary>
    /// When true, the exit panel is drawn after whichever screen is shown.
    /// </summary>
    bool Exitmenu;



    /// <summary>
    /// Both strings go into the share intent, as EXTRA_SUBJECT and EXTRA_TEXT.
    /// </summary>
    string subject = "Subject text";
    string body = "https://play.google.com/store/apps/details?id=com.velrenex.truckparkingsimulator";
    public Vector2 scrollPosition = Vector2.zero;
 // Use this for initialization




  





    



    void Start()
    {
        // Always starts with the exit panel hidden.
        Exitmenu = false;

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the music is paused
        // and the flag is false. A stored value other than 0 or 1 matches neither check, leaving
        // music false and the AudioSource untouched.
        if (PlayerPrefs.GetInt("MusicONOFF") == 0)
        {
            GetComponent<AudioSource>().Pause();
            music = false;

        }
        if (PlayerPrefs.GetInt("MusicONOFF") == 1)
        {
            GetComponent<AudioSource>().Play();
            music = true;
        }
        // Same 0 or 1 reading for sound; in this file the flag only picks custom style 6 or 7 for
        // its toggle.
        if (PlayerPrefs.GetInt("SoundONOFF") == 0)
        {
            sound = false;
        }
        if (PlayerPrefs.GetInt("SoundONOFF") == 1)
        {
            sound = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {
        
        
            // Tested on every GUI event; each branch sets GUI.skin before drawing, so the default
            // style of any unstyled control follows the screen shown.
            if (mainmnu == true)
            {
                GUI.skin = MainMenuGUI;
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Background);


                // Clears mainmnu so the level grid is drawn from the next GUI pass; no scene loads
                // here.
                if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.30f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[0]))
                {
                    mainmnu = false;
                }
                if (GUI.Button(new Rect(Screen.width * 0.09f, Screen.height * 0.50f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[3]))
                {


                    // Builds an Android ACTION_SEND intent of type text/plain carrying the subject
                    // and body fields; AndroidJavaClass and AndroidJavaObject only work in an
                    // Android player.
                    AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
                    AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
                    intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
                    intentObject.Call<AndroidJavaObject>("setType", "text/plain");
                    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
                    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

                    AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

                    // createChooser lets the user pick the app that receives the text, and it is
                    // started from Unity's current activity taken from UnityPlayer.
                    AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
                    currentActivity.Call("startActivity", chooser);
                }
                // Opens a fixed URL through Application.OpenURL and logs a line first.
                if (GUI.Button(new Rect(Screen.width * 0.15f, Screen.height * 0.70f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[1]))
                {
                    print("More :(");
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Dev+Team");
                       
                }
                if (GUI.Button(new Rect(Screen.width * 0.90f, Screen.height * 0.20f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[2]))
                {
                    print("Rate Us:(");
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.velrenex.truckparkingsimulator");
                       

                }

                // Only one of the two music buttons is drawn per pass, both at the same rect. A
                // click saves the new value, changes playback and flips the flag, so the other
                // style appears from the next pass.
                if (music == true)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.90f, Screen.height * 0.40f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[4]))
                    {
                        GetComponent<AudioSource>().Pause();
                        PlayerPrefs.SetInt("MusicONOFF", 0);
                        music = false;
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.90f, Screen.height * 0.40f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[5]))
                    {

                        // Turning music back on saves 1 and resumes the AudioSource.
                        PlayerPrefs.SetInt("MusicONOFF", 1);
                        GetComponent<AudioSource>().Play();
                        music = true;
                    }
                }

                // Same two-style toggle as music, but it only saves SoundONOFF and flips the flag;
                // no audio call is made.
                if (sound == true)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.90f, Screen.height * 0.60f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[6]))
                    {
                        print("Sound:(");
                        PlayerPrefs.SetInt("SoundONOFF", 0);
                        sound = false;
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.90f, Screen.height * 0.60f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[7]))
                    {
                        PlayerPrefs.SetInt("SoundONOFF", 1);
                        sound = true;
                    }
                }

                // Only raises Exitmenu; the panel itself is drawn after the if/else, so it is
                // visible from this same pass on.
                if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.78f, Screen.width * 0.23f, Screen.height * 0.20f), string.Empty, MainMenuGUI.customStyles[10]))
                {
                   
                    Exitmenu = true;
                }
            }
            else
            {       
                GUI.skin = levelMenu;
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Backgroundlevel);
                // The first level has no lock check and always loads scene build index 3.
                if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[0]))
                {
                    Application.LoadLevel(3);
                }

                // Pattern for levels 1 to 14: with no "levelN" key, a locked button in style 15 is
                // drawn and its click is ignored; otherwise style N is drawn and a click loads
                // build index N + 3. Example: with key "level2" stored, the button uses style 2
                // and loads index 5. Only the key's presence is tested, so any stored value
                // unlocks it.
                if (!PlayerPrefs.HasKey("level1"))
                {
                    GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[1]))
                {
                    Application.LoadLevel(4);

                }

                if (!PlayerPrefs.HasKey("level2"))
                {
                    GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[2]))
                {
                    Application.LoadLevel(5);

                }

                if (!PlayerPrefs.HasKey("level3"))
                {
                    GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[3]))
                {
                    Application.LoadLevel(6);

                }

                if (!PlayerPrefs.HasKey("level4"))
                {
                    GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.20f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[4]))
                {
                    Application.LoadLevel(7);

                }

               
            

                // Second row at 45% of screen height, same five columns as the first: x at 0.03,
                // 0.23, 0.43, 0.63 and 0.83 of the width, each 15% wide.
                if (!PlayerPrefs.HasKey("level5"))
                {
                    GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[5]))
                {
                    Application.LoadLevel(8);

                }

                if (!PlayerPrefs.HasKey("level6"))
                {
                    GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[6]))
                {
                    Application.LoadLevel(9);

                }

                if (!PlayerPrefs.HasKey("level7"))
                {
                    GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[7]))
                {
                    Application.LoadLevel(10);

                }

                if (!PlayerPrefs.HasKey("level8"))
                {
                    GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[8]))
                {
                    Application.LoadLevel(11);

                }

                if (!PlayerPrefs.HasKey("level9"))
                {
                    GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[9]))
                {
                    Application.LoadLevel(12);

                }

                

                // Third row at 70% of screen height; its last button, level14, loads build index
                // 17.
                if (!PlayerPrefs.HasKey("level10"))
                {
                    GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[10]))
                {
                    Application.LoadLevel(13);

                }

                if (!PlayerPrefs.HasKey("level11"))
                {
                    GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[11]))
                {
                    Application.LoadLevel(14);

                }

                if (!PlayerPrefs.HasKey("level12"))
                {
                    GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[12]))
                {
                    Application.LoadLevel(15);

                }

                if (!PlayerPrefs.HasKey("level13"))
                {
                    GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[13]))
                {
                    Application.LoadLevel(16);

                }

                if (!PlayerPrefs.HasKey("level14"))
                {
                    GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[15]);
                }
                else if (GUI.Button(new Rect(Screen.width * 0.83f, Screen.height * 0.70f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[14]))
                {
                    Application.LoadLevel(17);

                }
                // Back button in custom style 16, which loads build index 1 instead of returning
                // to the main menu screen.
                if (GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.87f, Screen.width * 0.23f, Screen.height * 0.18f), string.Empty, levelMenu.customStyles[16]))
                {
                    Application.LoadLevel(1);

                }
            }

            // Drawn after both branches so the panel paints over the current screen; its buttons
            // name MainMenuGUI styles directly, because GUI.skin may be levelMenu at this point.
            if (Exitmenu == true)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.22f, Screen.width * 0.66f, Screen.height * 0.66f), exitBackground);
                // Returns to the main menu screen and hides the panel.
                if (GUI.Button(new Rect(Screen.width * 0.50f, Screen.height * 0.63f, Screen.width * 0.20f, Screen.height * 0.25f), string.Empty, MainMenuGUI.customStyles[8]))
                {
                    // Logs the build index of the scene that is currently loaded.
                    print(Application.loadedLevel);
                    mainmnu = true;
                    Exitmenu = false;
                }
                if (GUI.Button(new Rect(Screen.width * 0.30f, Screen.height * 0.63f, Screen.width * 0.20f, Screen.height * 0.25f), string.Empty, MainMenuGUI.customStyles[9]))
                {
                    print("Mainmenu :(");
                    // Application.Quit closes the player; it has no effect in the editor.
                    Application.Quit();
                   
                }
            }

        
    }

}
