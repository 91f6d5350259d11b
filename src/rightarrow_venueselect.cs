/*
 * Cycles through three venue objects on each release, using the same pattern as the ball selector.
 * Update clamps the static index to 0–2, saves it as the "Style" PlayerPrefs key, and activates
 * only the matching object. The press tints the texture red; the release restores its starting
 * colour.
 */
using System;
using UnityEngine;

[Serializable]
public class rightarrow_venueselect : MonoBehaviour {
	public Color currentcolor;
	[NonSerialized]
	public static int venueint;
	public GameObject arcade;
	public GameObject streetcade;
	public GameObject peachcade;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
		venueint = 0;
	}

	public virtual void  Update() {
		// Clicks beyond the third venue are clamped back, leaving index 2, peachcade, active.
		venueint = Mathf.Clamp(venueint, 0, 2);
		print(venueint);
		if (venueint == 0) {
			PlayerPrefs.SetInt("Style", 0);
			arcade.SetActive(true);
			streetcade.SetActive(false);
			peachcade.SetActive(false);
		}
		if (venueint == 1) {
			PlayerPrefs.SetInt("Style", 1);
			arcade.SetActive(false);
			streetcade.SetActive(true);
			peachcade.SetActive(false);
		}
		if (venueint == 2) {
			PlayerPrefs.SetInt("Style", 2);
			arcade.SetActive(false);
			streetcade.SetActive(false);
			peachcade.SetActive(true);
		}
	}

	/// <summary>
	/// Releasing advances the selection; the clamp and the object switching happen in the next
	/// Update.
	/// </summary>
	public virtual void  OnMouseUp() {
		guiTexture.color = currentcolor;
		venueint += 1;
		print(venueint);
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	public virtual void  Main() {
	}
}
