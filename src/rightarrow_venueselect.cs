using System;
using UnityEngine;

[Serializable]
public class rightarrow_venueselect : MonoBehaviour {
	public Color currentcolor;
	[NonSerialized]
	public static int ballint;
	public GameObject arcade;
	public GameObject streetcade;
	public GameObject peachcade;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
		ballint = 0;
	}

	public virtual void  Update() {
		ballint = Mathf.Clamp(ballint, 0, 2);
		print(ballint);
		if (ballint == 0) {
			PlayerPrefs.SetInt("Style", 0);
			arcade.SetActive(true);
			streetcade.SetActive(false);
			peachcade.SetActive(false);
		}
		if (ballint == 1) {
			PlayerPrefs.SetInt("Style", 1);
			arcade.SetActive(false);
			streetcade.SetActive(true);
			peachcade.SetActive(false);
		}
		if (ballint == 2) {
			PlayerPrefs.SetInt("Style", 2);
			arcade.SetActive(false);
			streetcade.SetActive(false);
			peachcade.SetActive(true);
		}
	}

	public virtual void  OnMouseUp() {
		guiTexture.color = currentcolor;
		ballint += 1;
		print(ballint);
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	public virtual void  Main() {
	}
}
