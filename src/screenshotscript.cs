/*
 * Each release of the Space key saves a numbered screenshot at twice the screen resolution, for
 * example screenshot_1.png and then screenshot_2.png.
 */
using System;
using UnityEngine;

[Serializable]
public class screenshotscript : MonoBehaviour {
	public int keycount;
	public virtual void  Start() {
	}

	public virtual void  Update() {
		if (Input.GetKeyUp(KeyCode.Space)) {
			keycount += 1;
			Application.CaptureScreenshot("screenshot_" + keycount + ".png", 2);
		}
	}

	public virtual void  Main() {
	}
}
