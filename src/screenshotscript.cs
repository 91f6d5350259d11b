using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class screenshotscript : MonoBehaviour {
	public int keycount;
	public virtual void  Start() {
	}

	public virtual void  Update() {
		if (Input.GetKeyUp(KeyCode.Space)) {
			keycount += 1;
			Application.CaptureScreenshot(RuntimeServices.op_Addition(RuntimeServices.op_Addition("screenshot_", keycount), ".png"), 2);
		}
	}

	public virtual void  Main() {
	}
}
