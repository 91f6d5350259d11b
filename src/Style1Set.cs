/*
 * First style button: a click saves Style 0, and every frame it reads the saved Style to draw
 * itself large and bright when style 0 is chosen and smaller and dimmer otherwise.
 */
using UnityEngine;
[System.Serializable]
public class Style1Set : MonoBehaviour {

	public virtual void OnMouseUp (  ) {
		PlayerPrefs.SetInt("Style", 0);
	}

	public virtual void Update (  ) {
		
		// Any saved style other than 0 shrinks the button to 0.15 and darkens RGB to 0.25, leaving
		// alpha as it is.
		if(PlayerPrefs.GetInt("Style") > 0 || PlayerPrefs.GetInt("Style") < 0){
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

		// GetInt returns 0 for a missing key, so with nothing saved this button shows as selected
		// at scale 0.2 and grey 0.5.
		if(PlayerPrefs.GetInt("Style") == 0){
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
		
		
	}
}
