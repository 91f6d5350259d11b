/*
 * Shows and stores the difficulty. Update clamps the static index to 0, so only the first case
 * runs: it writes 5 to the "Difficulty" float key and "Easy" to the label. A click also reveals
 * buytext, which Start hides.
 */
using System;
using UnityEngine;

[Serializable]
public class rightarrow_diffselect : MonoBehaviour {
	public Color currentcolor;
	[NonSerialized]
	public static int diffint;
	public GUIText difftext;
	public GameObject buytext;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
		diffint = 0;
		buytext.SetActive(false);
	}

	public virtual void  Update() {
		// The range 0–0 undoes every click's increment on the next frame.
		diffint = Mathf.Clamp(diffint, 0, 0);
		if (diffint == 0) {
			PlayerPrefs.SetFloat("Difficulty", 5);
			difftext.text = "Easy";
		}
	}

	public virtual void  OnMouseUp() {
		guiTexture.color = currentcolor;
		diffint += 1;
		print(diffint);
		buytext.SetActive(true);
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	public virtual void  Main() {
	}
}
