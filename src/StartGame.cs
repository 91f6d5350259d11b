/*
 * Tints its GUIText green while pressed, then on release restores white and plays menu_anim_1 on
 * menuparent.
 */
using UnityEngine;
[System.Serializable]
public class StartGame : MonoBehaviour {
	public GameObject menuparent;

	public virtual void OnMouseDown (  ) {
		GetComponent<GUIText>().material.color = Color.green;
	}

	public virtual void OnMouseUp (  ) {
		GetComponent<GUIText>().material.color = Color.white;
		menuparent.animation.Play("menu_anim_1");
	}
}
