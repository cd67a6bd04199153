using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd ();
	
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is the Android back key. The app quits only when the StartApp wrapper declines
		// the press.
		if (Input.GetKeyUp (KeyCode.Escape))
			if(!StartApp.StartAppWrapper.onBackPressed(gameObject.name)){
			
			exit();
		}
	}
	
	private void exit() {
		Application.Quit();
		
	}
}
