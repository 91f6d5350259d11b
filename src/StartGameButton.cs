/*
 * Play button that turns green while pressed; on release it shows the loading object and loads the
 * scene picked by level_parent's position.
 */
using UnityEngine;
[System.Serializable]
public class StartGameButton : MonoBehaviour {
	public GameObject level_parent;
	public GameObject AdObject;
	public GameObject loading;

	public virtual void Start (  ) {
		PlayerPrefs.GetInt("Scorel1");
		PlayerPrefs.GetInt("Scorel2");
		PlayerPrefs.GetInt("Scorel3");
		
		GetComponent<GUIText>().color = Color.white;
	}

	public virtual void OnMouseUp (  ) {

		// Exact float match: x 0 loads scene 1 and x -1 loads scene 2, while any other x loads
		// nothing but still resets the colour.
		if (level_parent.transform.localPosition.x == 0) {
			loading.SetActive(true);
			Application.LoadLevel(1);
		}
		if (level_parent.transform.localPosition.x == -1) {
			loading.SetActive(true);
			Application.LoadLevel(2);
		}
		GetComponent<GUIText>().color = Color.white;
	}

	public virtual void OnMouseDown (  ) {
		GetComponent<GUIText>().color = Color.green;
	}

	// This function is called when the object becomes enabled and active
	public virtual void Awake (  ) {
		// Integer division: 480/800 is 0, so portrait screens get y scale 0.18, while 800/480 is 1
		// and gives x scale 0.2.
		if (Screen.width / Screen.height == 0) {
			
			Vector3 scale = gameObject.transform.localScale;
			scale.y = 0.18f;
			gameObject.transform.localScale = scale;
		}
		else{

			Vector3 scale = gameObject.transform.localScale;
			scale.x = 0.2f;
			gameObject.transform.localScale = scale;
		}
		
	}
}
