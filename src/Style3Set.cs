/*
 * Third style button, working like the second: a click saves Style 2 only while unlock is true.
 * Each frame it sets alpha from unlock, sizes and tints itself by whether Style is 2, then reloads
 * unlock from the saved Unlock flag or a ScoreProgressive above 600.
 */
using UnityEngine;
[System.Serializable]
public class Style3Set : MonoBehaviour {
	public bool unlock;

	public virtual void Start (  ) {
		
	}

	public virtual void OnMouseUp (  ) {
		
		if(unlock == true){
			PlayerPrefs.SetInt("Style", 2);
		}
	}

	public virtual void Update (  ) {
		
		// A ScoreProgressive above 600 lifts alpha to 1, and the final Unlock check keeps it
		// unlocked, so a click sees the Unlock flag or the score.
		if(PlayerPrefs.GetInt("ScoreProgressive") > 600) {
			unlock = true;
		}
		if(unlock == false){
			Color fade = gameObject.guiTexture.color;
			fade.a = 0.2f;
			gameObject.guiTexture.color = fade;
		}
		if(unlock == true){
			// Alpha 1 is fully opaque, while locked buttons use 0.2.
			Color fade = gameObject.guiTexture.color;
			fade.a = 1;
			gameObject.guiTexture.color = fade;
		}
		
		if(PlayerPrefs.GetInt("Style") > 2 || PlayerPrefs.GetInt("Style") < 2){
			Vector3 scale = gameObject.transform.localScale;
			scale.x = 0.15f;
			scale.y = 0.15f;
			gameObject.transform.localScale = scale;
			
			Color tint = gameObject.guiTexture.color;
			tint.r = 0.25f;
			tint.b = 0.25f;
			tint.g = 0.25f;
			gameObject.guiTexture.color = tint;
		}
		
		// Selected state uses scale 0.2 and grey 0.5, against 0.15 and 0.25 when another style is
		// saved.
		if(PlayerPrefs.GetInt("Style") == 2){
			Vector3 scale = gameObject.transform.localScale;
			scale.x = 0.2f;
			scale.y = 0.2f;
			gameObject.transform.localScale = scale;
			
			Color tint = gameObject.guiTexture.color;
			tint.r = 0.5f;
			tint.b = 0.5f;
			tint.g = 0.5f;
			gameObject.guiTexture.color = tint;
		}
		
		if(PlayerPrefs.GetInt("Unlock") == 1 || PlayerPrefs.GetInt("ScoreProgressive") > 600){
			unlock = true;
		}
		else{
			unlock = false;
		}
		
	}
}
