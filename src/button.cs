/*
 * Shows the pressed texture while held; releasing restores it and loads scene 1.
 */
using UnityEngine;

public class button : MonoBehaviour {
	public Texture buttonup;
	public Texture buttondown;

	void OnMouseDown(){
	guiTexture.texture=buttondown;
	}
	void OnMouseUp(){
	guiTexture.texture=buttonup;
		Application.LoadLevel(1);
	}
}
