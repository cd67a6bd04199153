/*
 * Runs the level's win, fail and pause flow for the player car and draws its IMGUI panels. Start
 * resets the flags, reads the persisted counter "a", requests an interstitial ad and finds the
 * scene Canvas. A level fails from the "vaue" PlayerPrefs flag polled in Update, a Water collision
 * or the countdown reaching 0, and completes on a Finish collision. Each of these, and the pause
 * button, hides the timer controls, tries to show the ad and increments "a". OnGUI then draws the
 * fail, complete or pause panel, whose buttons reload, go to scene 0, advance or resume.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class CarMovementScript : MonoBehaviour
{
	public Texture2D failbackgrnd;
	public Texture2D Completebackgrnd;
	public Texture2D pausedbackground;
    string textTime;
    public GUIStyle titleStyletime;
	public GUISkin NewGUI;

	private bool toggleFwdGear = false;
	private bool toggleRevGear = false;

	private bool failedLevel = false;
	private bool completeLevel = false;
	private bool guictrls = false;
	private bool gamePaused = false;

	 /// <summary>
	 /// Created in RequestInterstitial during Start; AdmobinterAd dereferences it, so it must not
	 /// run before Start.
	 /// </summary>
	 private InterstitialAd interstitial;
	private bool isLoaded = false;

	/// <summary>
	/// Mirrors PlayerPrefs key "a" and is re-read from storage after each increment, so the count
	/// carries across scene loads and sessions.
	/// </summary>
	private int adCount;

	void Start()
	{
		// GetInt returns 0 for a key never written, so a first run starts the count at 0.
		adCount = PlayerPrefs.GetInt ("a");

		RequestInterstitial ();

		// Start throws if the scene has no active Canvas; the failure panel hides this Canvas so
		// it does not cover the OnGUI panel.
		rcc_Canvas = FindObjectOfType<Canvas> ().gameObject;
        gameTime = true;

        // Time.timeScale persists across scene loads, so it is reset here so levelTime and physics
        // advance at normal speed.
        Time.timeScale = 1;
		failedLevel = false;
		guictrls = true;
		completeLevel = false;
		gamePaused = false;
        titleStyletime = new GUIStyle();
        // Integer division scales the timer font to the screen, e.g. 1280 px wide gives size 40.
        titleStyletime.fontSize = Screen.width / 32;
        titleStyletime.normal.textColor = Color.green;
        titleStyletime.alignment = TextAnchor.UpperLeft;
        titleStyletime.fixedWidth = Screen.width;
    
	

	}

	/// <summary>
	/// Countdown in seconds, reduced in Update only while gameTime is true, which is cleared by the
	/// pause button.
	/// </summary>
	float levelTime = 180f;
    private bool gameTime;
	GameObject rcc_Canvas;
	void Update()
	{
       
        // "vaue" is set to 1 by collisionScript on contact with Ground; it is cleared here, so one
        // contact fails the level once. A completed level can no longer fail.
        if(  PlayerPrefs.GetInt("vaue")==1 && completeLevel==false){
		
			PlayerPrefs.SetInt("vaue",0);
			failedLevel = true;
			if(adCount%2==0)
			{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
			else{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
			// With guictrls false, OnGUI stops drawing the timer and pause button and skips the
			// time-out check.
			guictrls = false;
	}

        if (gameTime == true)
        {  levelTime -=  Time.deltaTime ;
        }
    }
	 



    public void OnCollisionEnter(Collision col)
	{
		// After completion or failure, later hits are ignored, so water can no longer fail a
		// completed level and the finish can no longer complete a failed one.
		if(completeLevel==false && failedLevel==false){
        
        // Tag comparison is an exact, case-sensitive match.
        if(col.collider.tag.Equals("Finish")){
			
			guictrls = false;
			failedLevel = false;
			completeLevel = true;
		
			if(adCount%2==0)
			{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
			else{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
				
		}
		
            // Water fails the level with the same ad and counter steps as the Finish branch.
            if (col.collider.tag.Equals("Water"))
            {
          
                
                guictrls = false;
                failedLevel = true;
                
                	if(adCount%2==0)
			{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
			else{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
		completeLevel = false;
            }
        
		}
        
    }

	void OnGUI()
	{//gui style represantation
		GUI.skin = NewGUI;
		if (guictrls == true) {//gui buttons view
            // The cast truncates toward zero, so 179.6 s shows as 179.
            GUILayout.Button (" Time: " + ( (int) levelTime),titleStyletime );
            // Holds while levelTime is between -1 and 1, e.g. 0.4 s shows 0 and fails the level;
            // clearing guictrls stops this check from firing again.
            if((int) levelTime == 0)
			{
                guictrls = false;
                failedLevel = true;

                if(adCount % 2 == 0){
                    AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				    adCount = PlayerPrefs.GetInt ("a");
				    Debug.Log (adCount);
                }else{
                    AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				    adCount = PlayerPrefs.GetInt ("a");
				    Debug.Log (adCount);
                }
			}
			// Pause button in the top-right corner, 8% of the screen in each direction; NewGUI
			// must define at least 12 custom styles, as indices up to 11 are used.
			if (GUI.Button (new Rect (Screen.width * .90f, Screen.height *.02f, Screen.width * .08f, Screen.height * .08f), string.Empty, NewGUI.customStyles [5])) {
                // Freezes the car's rigidbody while paused; resuming sets the constraints to None.
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                gameTime = false;
				guictrls = false;
				gamePaused = true;
			
							if(adCount%2==0)
			{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
			else{AdmobinterAd ();PlayerPrefs.SetInt ("a", PlayerPrefs.GetInt ("a") + 1);
				adCount = PlayerPrefs.GetInt ("a");
				Debug.Log (adCount);}
			}
		}

		if (failedLevel == true) {//gui failed lvl
			// The Canvas is not re-enabled, since both failure buttons load a scene.
			rcc_Canvas.SetActive (false);
			GUI.DrawTexture (new Rect (Screen.width * .15f, Screen.height *.22f, Screen.width *.66f, Screen.height *.66f), failbackgrnd);

			// Retry reloads the current build index.
			if (GUI.Button (new Rect (Screen.width * .48f, Screen.height *.63f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [7])) {
				print (Application.loadedLevel);
                Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (Screen.width * .30f, Screen.height *.63f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [8])) {
				print ("Mainmenu :(");
				Application.LoadLevel (0);
			}

		}
		if (completeLevel == true) {//gui complete lvl
			

			GUI.DrawTexture (new Rect (Screen.width * .15f, Screen.height *.22f, Screen.width *.66f, Screen.height *.66f), Completebackgrnd);
			
			if (GUI.Button (new Rect (Screen.width * .25f, Screen.height *.62f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [8])) {
				print ("Mainmenu :(");
				Application.LoadLevel (0);
			}
			if (GUI.Button (new Rect (Screen.width * .40f, Screen.height *.62f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [7])) {
				// In the scene with build index 16 this button loads scene 0 instead of reloading.
				if (Application.loadedLevel == 16) {
					Application.LoadLevel (0);
				} else {
					Application.LoadLevel (Application.loadedLevel);
				}
			}
			if (GUI.Button (new Rect (Screen.width * .56f, Screen.height *.62f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [10])) {
				// Loads the next build index.
				Application.LoadLevel (Application.loadedLevel + 1);
			}
			// Stores "123" under the scene name; this runs on every OnGUI call while the panel is
			// shown.
			PlayerPrefs.SetString (Application.loadedLevelName, "123");
		}
		if (gamePaused == true) {//gui pause lvl
			GUI.DrawTexture (new Rect (Screen.width * .15f, Screen.height *.22f, Screen.width *.66f, Screen.height *.66f), pausedbackground);

			if (GUI.Button (new Rect (Screen.width * .25f, Screen.height *.62f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [8])) {
				print ("Mainmenu :(");
				gamePaused = false;
				Application.LoadLevel (0);
			}
			if (GUI.Button (new Rect (Screen.width * .40f, Screen.height *.62f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [7])) {
				gamePaused = false;
				Application.LoadLevel (Application.loadedLevel);
			}
			// Resume restores the controls, unfreezes the car and restarts the countdown.
			if (GUI.Button (new Rect (Screen.width * .56f, Screen.height *.62f, Screen.width * .15f, Screen.height * .25f), string.Empty, NewGUI.customStyles [11])) {
				gamePaused = false;
				guictrls = true;
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                gameTime = true;
            }
		}
	}

	public void AdmobinterAd()
	{
		// When no ad has loaded, nothing is shown and no new request is made, since
		// RequestInterstitial is called only from Start.
		if(interstitial.IsLoaded())
		{
			interstitial.Show();

			Debug.Log ("SHOW AD XXX");
		}
	}
	/// <summary>
	/// LoadAd loads asynchronously, so IsLoaded can stay false for calls made soon after Start.
	/// </summary>
	void RequestInterstitial()
	{
		                        	string adUnitID = "ca-app-pub-0000000000000000/0000000000";
			
			// Initialize an InterstitialAd.
			interstitial = new InterstitialAd(adUnitID);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();



		// Load the interstitial with the request.
		this.interstitial.LoadAd(request); 
		}
}
