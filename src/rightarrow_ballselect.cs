/*
 * Cycles through six ball choices when this GUI texture is clicked. Each release increments the
 * shared static index. Every frame, Update clamps that index to 0–5, saves it under the "Ball"
 * PlayerPrefs key, and activates only the matching ball object while deactivating the other five.
 * Pressing tints the texture red, and releasing restores the colour captured in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class rightarrow_ballselect : MonoBehaviour {
	/// <summary>
	/// Captured in Start so the release can undo the red press tint.
	/// </summary>
	public Color currentcolor;
	[NonSerialized]
	public static int ballint;
	public GameObject tennis;
	public GameObject basketball;
	public GameObject baseball;
	public GameObject beachball;
	public GameObject earthball;
	public GameObject soccerball;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
		ballint = 0;
	}

	public virtual void  Update() {
		// The clamp absorbs extra clicks: a release at index 5 makes it 6, and this pulls it back
		// to 5, so the soccerball stays selected.
		ballint = Mathf.Clamp(ballint, 0, 5);
		print(ballint);
		// Mapping by index: 0 basketball, 1 tennis, 2 beachball, 3 baseball, 4 earthball, 5
		// soccerball. The saved value is rewritten every frame, not just on change.
		if (ballint == 0) {
			PlayerPrefs.SetInt("Ball", 0);
			basketball.SetActive(true);
			tennis.SetActive(false);
			baseball.SetActive(false);
			beachball.SetActive(false);
			earthball.SetActive(false);
			soccerball.SetActive(false);
		}
		if (ballint == 1) {
			PlayerPrefs.SetInt("Ball", 1);
			tennis.SetActive(true);
			basketball.SetActive(false);
			baseball.SetActive(false);
			beachball.SetActive(false);
			earthball.SetActive(false);
			soccerball.SetActive(false);
		}
		if (ballint == 2) {
			PlayerPrefs.SetInt("Ball", 2);
			beachball.SetActive(true);
			tennis.SetActive(false);
			baseball.SetActive(false);
			basketball.SetActive(false);
			earthball.SetActive(false);
			soccerball.SetActive(false);
		}
		if (ballint == 3) {
			PlayerPrefs.SetInt("Ball", 3);
			baseball.SetActive(true);
			tennis.SetActive(false);
			basketball.SetActive(false);
			beachball.SetActive(false);
			earthball.SetActive(false);
			soccerball.SetActive(false);
		}
		if (ballint == 4) {
			PlayerPrefs.SetInt("Ball", 4);
			baseball.SetActive(false);
			tennis.SetActive(false);
			basketball.SetActive(false);
			beachball.SetActive(false);
			earthball.SetActive(true);
			soccerball.SetActive(false);
		}
		if (ballint == 5) {
			PlayerPrefs.SetInt("Ball", 5);
			baseball.SetActive(false);
			tennis.SetActive(false);
			basketball.SetActive(false);
			beachball.SetActive(false);
			earthball.SetActive(false);
			soccerball.SetActive(true);
		}
	}

	public virtual void  OnMouseUp() {
		guiTexture.color = currentcolor;
		// No upper bound here; the clamp in the next Update corrects any overshoot.
		ballint += 1;
		print(ballint);
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	public virtual void  Main() {
	}
}
