/*
 * Clickable text that turns green when pressed and, once the frame ends after release, sets time
 * scale back to 1 and loads scene 3.
 */
using UnityEngine;
using System.Collections;

public class resetgamead : MonoBehaviour

{
public    void OnMouseDown (){
    guiText.material.color = Color.green;
    }
    
    
    
    	    public  IEnumerator OnMouseUp () {
    	    yield return new WaitForEndOfFrame();
    	    	Time.timeScale=1;
    		guiText.material.color = Color.white;
    		
    		Application.LoadLevel(3);
    		}

public  void Main (){}
   
}
