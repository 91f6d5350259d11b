/*
 * Slides levelparent one unit left per release. OnMouseUp sets clickbool. The next Update then
 * starts Anim if x is at or above 0 (target -1) or Anim2 if x is at or below -1 (target -2), and
 * then clears the flag. Each coroutine moves x at 1.6 units per second and snaps it exactly onto
 * its target.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rightarrowstyle : MonoBehaviour {
	public GameObject levelparent;
	public Color currentcolor;
	public bool clickbool;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
	}

	public virtual void  Update() {
		if (clickbool) {
			// A click while x is strictly between 0 and -1 matches neither test, so it starts
			// nothing.
			if (levelparent.transform.localPosition.x >= 0) {
				StartCoroutine(Anim());
			}
			if (levelparent.transform.localPosition.x <= -1) {
				StartCoroutine(Anim2());
			}
		}
		// Cleared every frame, so one release can start at most one coroutine.
		clickbool = false;
	}

	public virtual void  OnMouseUp() {
		clickbool = true;
		guiTexture.color = currentcolor;
	}

	public virtual IEnumerator Anim() {
		while (levelparent.transform.localPosition.x > -1) {
			Vector3 position = levelparent.transform.localPosition;
			// 2 × 0.8 gives 1.6 units per second; at 60 fps each step is about 0.027 units.
			position.x -= 2 * Time.deltaTime * 0.8f;
			levelparent.transform.localPosition = position;
			// Snapping stops the last step from overshooting, so x ends exactly on -1, which the
			// <= -1 test in Update then matches.
			if (levelparent.transform.localPosition.x < -1) {
				position = levelparent.transform.localPosition;
				position.x = -1;
				levelparent.transform.localPosition = position;
			}
			yield return null;
		}
	}

	public virtual IEnumerator Anim2() {
		while (levelparent.transform.localPosition.x > -2) {
			Vector3 position = levelparent.transform.localPosition;
			position.x -= 2 * Time.deltaTime * 0.8f;
			levelparent.transform.localPosition = position;
			// Same snap for the second stop, leaving x exactly on -2.
			if (levelparent.transform.localPosition.x < -2) {
				position = levelparent.transform.localPosition;
				position.x = -2;
				levelparent.transform.localPosition = position;
			}
			yield return null;
		}
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	public virtual void  Main() {
	}
}
