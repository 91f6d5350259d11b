/*
 * Shows the pressed texture while held; releasing restores it and loads scene 2.
 */
using UnityEngine;

public class button1 : MonoBehaviour {
	
	public Texture buttonup;
	public Texture buttondown;
	void OnMouseDown(){
		guiTexture.texture=buttondown;
	}
	void OnMouseUp(){
		guiTexture.texture=buttonup;
		Application.LoadLevel(2);
	}
}
