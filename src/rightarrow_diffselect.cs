using System;
using UnityEngine;

[Serializable]
public class rightarrow_diffselect : MonoBehaviour {
	public Color currentcolor;
	[NonSerialized]
	public static int ballint;
	public GUIText difftext;
	public GameObject buytext;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
		ballint = 0;
		buytext.SetActive(false);
	}

	public virtual void  Update() {
		ballint = Mathf.Clamp(ballint, 0, 0);
		if (ballint == 0) {
			PlayerPrefs.SetFloat("Difficulty", 5);
			difftext.text = "Easy";
		}
	}

	public virtual void  OnMouseUp() {
		guiTexture.color = currentcolor;
		ballint += 1;
		print(ballint);
		buytext.SetActive(true);
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	public virtual void  Main() {
	}
}
