/*
 * Second style button, which saves Style 1 on click only while unlock is true. Each frame it sets
 * alpha from unlock (0.2 when locked, 1 when unlocked), then highlights itself when Style is 1,
 * and finally resets unlock from the saved Unlock flag or a Scorel4 above 100.
 */
using UnityEngine;
[System.Serializable]
public class Style2Set : MonoBehaviour {
	public bool unlock;

	public virtual void Start (  ) {
		
	}

	public virtual void OnMouseUp (  ) {
		
		// unlock here holds the value left by the last Update, so the saved Unlock flag or the
		// score decides whether a click counts.
		if(unlock == true){
			PlayerPrefs.SetInt("Style", 1);
		}
	}

	public virtual void Update (  ) {
		
		// A Scorel4 above 100 makes the button opaque, and the Unlock check below keeps it unlocked.
		if(PlayerPrefs.GetInt("Scorel4") > 100) {
			unlock = true;
		}
		if(unlock == false){
			Color fade = gameObject.guiTexture.color;
			fade.a = 0.2f;
			gameObject.guiTexture.color = fade;
		}
		if(unlock == true){
			Color fade = gameObject.guiTexture.color;
			fade.a = 1;
			gameObject.guiTexture.color = fade;
		}
		
		// Any style other than 1 draws this button at 0.15 scale with RGB 0.25.
		if(PlayerPrefs.GetInt("Style") > 1 || PlayerPrefs.GetInt("Style") < 1){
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
		
		if(PlayerPrefs.GetInt("Style") == 1){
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
		
		if(PlayerPrefs.GetInt("Unlock") == 1 || PlayerPrefs.GetInt("Scorel4") > 100){
			unlock = true;
		}
		else{
			unlock = false;
		}
		
	}
}
