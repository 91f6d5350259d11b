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
			float _tmp34 = 0.2f;
			Color _tmp35 = gameObject.guiTexture.color;
			_tmp35.a = _tmp34;
			gameObject.guiTexture.color = _tmp35;
		}
		if(unlock == true){
			// The int 1 converts to a float alpha of 1, fully opaque, while locked buttons use
			// 0.2.
			int _tmp36 = 1;
			Color _tmp37 = gameObject.guiTexture.color;
			_tmp37.a = _tmp36;
			gameObject.guiTexture.color = _tmp37;
		}
		
		if(PlayerPrefs.GetInt("Style") > 2 || PlayerPrefs.GetInt("Style") < 2){
			float _tmp20 = 0.15f;
			Vector3 _tmp21 = gameObject.transform.localScale;
			_tmp21.x = _tmp20;
			gameObject.transform.localScale = _tmp21;
			float _tmp22 = 0.15f;
			Vector3 _tmp23 = gameObject.transform.localScale;
			_tmp23.y = _tmp22;
			gameObject.transform.localScale = _tmp23;
			
			float _tmp24 = 0.25f;
			Color _tmp25 = gameObject.guiTexture.color;
			_tmp25.r = _tmp24;
			gameObject.guiTexture.color = _tmp25;
			float _tmp26 = 0.25f;
			Color _tmp27 = gameObject.guiTexture.color;
			_tmp27.b = _tmp26;
			gameObject.guiTexture.color = _tmp27;
			float _tmp28 = 0.25f;
			Color _tmp29 = gameObject.guiTexture.color;
			_tmp29.g = _tmp28;
			gameObject.guiTexture.color = _tmp29;
		}
		
		// Selected state uses scale 0.2 and grey 0.5, against 0.15 and 0.25 when another style is
		// saved.
		if(PlayerPrefs.GetInt("Style") == 2){
			float _tmp38 = 0.2f;
			Vector3 _tmp39 = gameObject.transform.localScale;
			_tmp39.x = _tmp38;
			gameObject.transform.localScale = _tmp39;
			float _tmp40 = 0.2f;
			Vector3 _tmp41 = gameObject.transform.localScale;
			_tmp41.y = _tmp40;
			gameObject.transform.localScale = _tmp41;
			
			float _tmp42 = 0.5f;
			Color _tmp43 = gameObject.guiTexture.color;
			_tmp43.r = _tmp42;
			gameObject.guiTexture.color = _tmp43;
			float _tmp44 = 0.5f;
			Color _tmp45 = gameObject.guiTexture.color;
			_tmp45.b = _tmp44;
			gameObject.guiTexture.color = _tmp45;
			float _tmp46 = 0.5f;
			Color _tmp47 = gameObject.guiTexture.color;
			_tmp47.g = _tmp46;
			gameObject.guiTexture.color = _tmp47;
		}
		
		if(PlayerPrefs.GetInt("Unlock") == 1 || PlayerPrefs.GetInt("ScoreProgressive") > 600){
			unlock = true;
		}
		else{
			unlock = false;
		}
		
	}
}
