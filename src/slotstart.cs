/*
 * Starts the level the carousel currently shows. On release, a levelparent x of exactly 0 loads
 * scene 1 and exactly -1 loads scene 2, each after playing a sound and showing the loading object.
 * The press sets the texture's alpha to 0.2, and the release sets it to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class slotstart : MonoBehaviour {
	public GameObject level_parent;
	public AudioClip change;
	public GameObject loading;
	public GameObject iad;
	public virtual void  Start() {
		PlayerPrefs.GetInt("Scorel1");
		PlayerPrefs.GetInt("Scorel2");
		PlayerPrefs.GetInt("Scorel3");
	}

	public virtual void  OnMouseUp() {
		// This is an exact float comparison, so a release while the carousel is between stops
		// loads nothing.
		if (level_parent.transform.localPosition.x == 0) {
			audio.PlayOneShot(change);
			loading.SetActive(true);
			Application.LoadLevel(1);
		}
		if (level_parent.transform.localPosition.x == -1) {
			audio.PlayOneShot(change);
			loading.SetActive(true);
			Application.LoadLevel(2);
		}
		Color color = guiTexture.color;
		color.a = 0;
		guiTexture.color = color;
	}

	public virtual void  OnMouseDown() {
		Color color = guiTexture.color;
		color.a = 0.2f;
		guiTexture.color = color;
	}

	public virtual void  Main() {
	}
}
