/*
 * A clickable text label: pressing tints it green; releasing restores white, plays the menu
 * animation forward, then half a second later plays the volume animation.
 */
using UnityEngine;
using System.Collections;

public class VenueSelect : MonoBehaviour {
	public GameObject gameselectstuff;
	public GameObject menuparent;
	
	void OnMouseDown () {
	guiText.material.color=Color.green;
	}
	
	IEnumerator OnMouseUp () {
		guiText.material.color=Color.white;
		menuparent.animation["menu_anim_1"].speed=1;
		menuparent.animation.Play ("menu_anim_1");
		
		yield return new WaitForSeconds (0.5f);
		gameselectstuff.animation["volume_anim"].speed=1;
		gameselectstuff.animation.Play ("volume_anim");
		
	}
}
