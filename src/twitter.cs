/*
 * Works as a button: it dims to alpha 0.25 while pressed, returns to 0.5 on release, and then
 * opens a Twitter page through Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class twitter : MonoBehaviour {
	public virtual void  Start() {
	}

	public virtual void  OnMouseDown() {
		Color color = guiTexture.color;
		color.a = 0.25f;
		guiTexture.color = color;
	}

	public virtual void  OnMouseUp() {
		Color color = guiTexture.color;
		color.a = 0.5f;
		guiTexture.color = color;
		Application.OpenURL("https://twitter.com/examplestudio");
	}

	public virtual void  Main() {
	}
}
