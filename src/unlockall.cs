/*
 * Stores an unlock flag: every Start resets "Unlock" to 0, and a release sets it to 1. The text
 * turns green while pressed and white on release.
 */
using System;
using UnityEngine;

[Serializable]
public class unlockall : MonoBehaviour {
	public virtual void  Start() {
		PlayerPrefs.SetInt("Unlock", 0);
	}

	public virtual void  OnMouseDown() {
		gameObject.guiText.material.color = Color.green;
	}

	public virtual void  OnMouseUp() {
		PlayerPrefs.SetInt("Unlock", 1);
		gameObject.guiText.material.color = Color.white;
	}

	public virtual void  Main() {
	}
}
