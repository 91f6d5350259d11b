/*
 * Steps a level carousel through animation clips. OnMouseUp increments the static levelint and
 * sets clickbool, unless an earlier request is still pending. Once levelparent's animation is
 * idle, Update plays the clip for the new index at double speed and clears the flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rightarrowtest : MonoBehaviour {
	public GameObject levelparent;
	[NonSerialized]
	public static int levelint;
	public Color currentcolor;
	public bool clickbool;
	public virtual void  Start() {
		currentcolor = guiTexture.color;
		levelint = 0;
	}

	public virtual void  OnMouseUp() {
		guiTexture.color = currentcolor;
		// The <= 3 test lets levelint reach 4, which maps to the last clip "l4_l5". The clickbool
		// guard drops clicks until Update has consumed the previous one.
		if (levelint <= 3 && !clickbool) {
			clickbool = true;
			levelint += 1;
		}
	}

	public virtual void  Update() {
		levelint = Mathf.Clamp(levelint, 0, 4);
		// A request made while a clip is playing waits here until the clip stops.
		if (!(levelparent.animation.isPlaying) && clickbool) {
			if (levelint == 1) {
				levelparent.animation["l1_l2"].speed = 2;
				levelparent.animation.Play("l1_l2");
			}
			if (levelint == 2) {
				levelparent.animation["l2_l3"].speed = 2;
				levelparent.animation.Play("l2_l3");
			}
			if (levelint == 3) {
				levelparent.animation["l3_l4"].speed = 2;
				levelparent.animation.Play("l3_l4");
			}
			if (levelint == 4) {
				levelparent.animation["l4_l5"].speed = 2;
				levelparent.animation.Play("l4_l5");
			}
			clickbool = false;
		}
	}

	public virtual void  OnMouseDown() {
		guiTexture.color = Color.red;
	}

	/// <summary>
	/// While a clip plays, this clears clickbool every frame, discarding any requests made in that
	/// time.
	/// </summary>
	public virtual IEnumerator isanimationplaying() {
		while (levelparent.animation.isPlaying) {
			clickbool = false;
			yield return null;
		}
	}

	public virtual void  WaitForAnimation(Animation animation) {
	}

	public virtual void  Main() {
	}
}
