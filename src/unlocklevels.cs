/*
 * In Start, hides the lock image on button2lock if the saved "Scorel1" score is 55 or more.
 */
using System;
using UnityEngine;

[Serializable]
public class unlocklevels : MonoBehaviour {
	public GameObject button2lock;
	public virtual void  Start() {
		if (PlayerPrefs.GetInt("Scorel1") >= 55) {
			button2lock.guiTexture.enabled = false;
		}
	}

	public virtual void  Update() {
	}

	public virtual void  Main() {
	}
}
