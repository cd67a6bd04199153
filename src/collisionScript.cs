/*
 * Sets the PlayerPrefs flag "vaue" to 1 when this object touches a Ground-tagged collider;
 * CarMovementScript polls it and clears it.
 */
using UnityEngine;

public class collisionScript : MonoBehaviour {

	public bool checkcollision;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("vaue",0);
	}
	
	public void OnCollisionEnter(Collision col)
	{
		
		
		if(col.collider.tag.Equals("Ground")){
			PlayerPrefs.SetInt("vaue",1);
			Debug.Log(gameObject.name);
		}
		
	}
}
