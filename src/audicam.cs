using UnityEngine;

public class audicam : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Only 0 and 1 act. A missing key reads as 0, so the music stays paused until the setting
		// is saved.
		if( PlayerPrefs.GetInt("MusicONOFF") == 0 ){
			this.GetComponent<AudioSource>().Pause();
		}
		if( PlayerPrefs.GetInt("MusicONOFF") == 1 ){
			this.GetComponent<AudioSource>().Play();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
