/*
 * Each release of the space key adds one to keycount and reads the whole screen into a new
 * texture, which is then destroyed.
 */
using UnityEngine;

public class Screenshotscripttexture2d : MonoBehaviour
{
    public int keycount;
    
    void LateUpdate ()
    {
        if(Input.GetKeyUp("space"))
        {
            keycount += 1;
            Texture2D ss = new Texture2D( Screen.width, Screen.height );
    		// ReadPixels copies from the active render target, starting at its bottom-left corner.
    		ss.ReadPixels( new Rect(0,0,Screen.width,Screen.height) , 0, 0 );
    		ss.Apply();
    		Destroy(ss);
        }
    }
}
