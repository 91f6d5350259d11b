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
			float _tmp30 = 0.2f;
			Color _tmp31 = gameObject.guiTexture.color;
			_tmp31.a = _tmp30;
			gameObject.guiTexture.color = _tmp31;
		}
		if(unlock == true){
			int _tmp32 = 1;
			Color _tmp33 = gameObject.guiTexture.color;
			_tmp33.a = _tmp32;
			gameObject.guiTexture.color = _tmp33;
		}
		
		// Any style other than 1 draws this button at 0.15 scale with RGB 0.25.
		if(PlayerPrefs.GetInt("Style") > 1 || PlayerPrefs.GetInt("Style") < 1){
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
		
		if(PlayerPrefs.GetInt("Style") == 1){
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
		
		if(PlayerPrefs.GetInt("Unlock") == 1 || PlayerPrefs.GetInt("Scorel4") > 100){
			unlock = true;
		}
		else{
			unlock = false;
		}
		
	}
}
