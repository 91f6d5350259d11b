/*
 * Sets volume from the saved "Sfx" preference and plays the bounce clip on every collision.
 */
using UnityEngine;

public class ballaudiowood : MonoBehaviour {
	
	public AudioClip bounced;
	
	// Use this for initialization
	void Awake () {
	audio.volume=PlayerPrefs.GetFloat("Sfx");
	}
	
	void OnCollisionEnter (Collision coll){
	
		
		audio.PlayOneShot(bounced);
		
	}

}
