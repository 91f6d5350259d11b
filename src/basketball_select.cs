/*
 * Selection icon for ball 0, always available: a click stores 0 under "Ball", and each frame the
 * icon is enlarged and brightened while 0 is selected, shrunk and darkened otherwise.
 */
using UnityEngine;

public class basketball_select : MonoBehaviour {
	

	void OnMouseUp(){

		PlayerPrefs.SetInt ("Ball", 0);

		}	
	
	// Update is called once per frame
	void Update () {
	
	
	
	// A negative "Ball" value matches neither branch and leaves the icon as it was.
	if(PlayerPrefs.GetInt("Ball")>0){
		Vector3 scale=gameObject.transform.localScale;
		scale.x=0.1f;
		scale.y=0.07f;
		gameObject.transform.localScale=scale;
		Color tint=gameObject.guiTexture.color;
		tint.r=0.25f;
		tint.b=0.25f;
		tint.g=0.25f;
		gameObject.guiTexture.color=tint;

	}
	
	if(PlayerPrefs.GetInt("Ball")==0){
		Vector3 scale=gameObject.transform.localScale;
		scale.x=0.13f;
		scale.y=0.1f;
		gameObject.transform.localScale=scale;
		Color tint=gameObject.guiTexture.color;
		tint.r=0.5f;
		tint.b=0.5f;
		tint.g=0.5f;
		gameObject.guiTexture.color=tint;

	}
	
	}
}
