/*
 * Selection icon for ball 2: it stays faded until "Scorel3" exceeds 150 or "Unlock" equals 1, and
 * a click while unlocked stores 2 under "Ball".
 */
using UnityEngine;

public class beachball_select : MonoBehaviour {
	
	
	public bool unlock;	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseUp(){

		if(unlock)
		    PlayerPrefs.SetInt ("Ball", 2);
	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("Scorel3")>150){
		unlock=true;}
	
	// Locked icons draw at alpha 0.2, unlocked ones at full alpha.
	if(!unlock){
		Color fade=gameObject.guiTexture.color;
		fade.a=0.2f;
		gameObject.guiTexture.color=fade;
	}
	
	if(unlock){
		Color fade=gameObject.guiTexture.color;
		fade.a=1;
		gameObject.guiTexture.color=fade;
	}

	// The icon of the selected ball is drawn larger and brighter (0.13 by 0.1, grey 0.5) than the
	// rest (0.1 by 0.07, grey 0.25).
	if(PlayerPrefs.GetInt("Ball")>2 || PlayerPrefs.GetInt("Ball")<2){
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
	
	if(PlayerPrefs.GetInt("Ball")==2){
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
	
	// The flag is recomputed last, so clicks before the next frame use this value.
	if(PlayerPrefs.GetInt("Unlock")==1 || PlayerPrefs.GetInt("Scorel3")>150)
		unlock=true;
			else
			unlock=false;
	}
}
