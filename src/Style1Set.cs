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
			float _tmp0 = 0.15f;
			Vector3 _tmp1 = gameObject.transform.localScale;
			_tmp1.x = _tmp0;
			gameObject.transform.localScale = _tmp1;
			float _tmp2 = 0.15f;
			Vector3 _tmp3 = gameObject.transform.localScale;
			_tmp3.y = _tmp2;
			gameObject.transform.localScale = _tmp3;

			float _tmp4 = 0.25f;
			Color _tmp5 = gameObject.guiTexture.color;
			_tmp5.r = _tmp4;
			gameObject.guiTexture.color = _tmp5;
			float _tmp6 = 0.25f;
			Color _tmp7 = gameObject.guiTexture.color;
			_tmp7.b = _tmp6;
			gameObject.guiTexture.color = _tmp7;
			float _tmp8 = 0.25f;
			Color _tmp9 = gameObject.guiTexture.color;
			_tmp9.g = _tmp8;
			gameObject.guiTexture.color = _tmp9;
		}

		// GetInt returns 0 for a missing key, so with nothing saved this button shows as selected
		// at scale 0.2 and grey 0.5.
		if(PlayerPrefs.GetInt("Style") == 0){
			float _tmp10 = 0.2f;
			Vector3 _tmp11 = gameObject.transform.localScale;
			_tmp11.x = _tmp10;
			gameObject.transform.localScale = _tmp11;
			float _tmp12 = 0.2f;
			Vector3 _tmp13 = gameObject.transform.localScale;
			_tmp13.y = _tmp12;
			gameObject.transform.localScale = _tmp13;

			float _tmp14 = 0.5f;
			Color _tmp15 = gameObject.guiTexture.color;
			_tmp15.r = _tmp14;
			gameObject.guiTexture.color = _tmp15;
			float _tmp16 = 0.5f;
			Color _tmp17 = gameObject.guiTexture.color;
			_tmp17.b = _tmp16;
			gameObject.guiTexture.color = _tmp17;
			float _tmp18 = 0.5f;
			Color _tmp19 = gameObject.guiTexture.color;
			_tmp19.g = _tmp18;
			gameObject.guiTexture.color = _tmp19;
		}
		
		
	}
}
