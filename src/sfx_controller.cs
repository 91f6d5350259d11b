/*
 * Works as a volume slider. While pressed, its local x follows the mouse's horizontal screen
 * fraction, clamped to 0.26–0.54. Every frame, that position is mapped to a 0–1 volume and saved
 * as "Sfx".
 */
using System;
using UnityEngine;

[Serializable]
public class sfx_controller : MonoBehaviour {
	public bool click;
	public float mousex;
	public float volume;
	public virtual void  Update() {
		mousex = Input.mousePosition.x / Screen.width;
		if (click) {
			if (mousex > 0.54f) {
				mousex = 0.54f;
			}
			if (mousex < 0.26f) {
				mousex = 0.26f;
			}
			Vector3 position = transform.localPosition;
			position.x = mousex;
			transform.localPosition = position;
		}
		// Example: x = 0.40 gives (0.40 − 0.26) / 0.28 = 0.5. The clamp range spans exactly 0.28,
		// so a dragged slider always yields 0–1.
		volume = (transform.localPosition.x - 0.26f) / 0.28f;
		PlayerPrefs.SetFloat("Sfx", volume);
	}

	public virtual void  OnMouseDown() {
		click = true;
	}

	public virtual void  OnMouseUp() {
		click = false;
	}

	public virtual void  Main() {
	}
}
