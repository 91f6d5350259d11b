/*
 * Clickable text that turns green when pressed and, on release, restores normal time scale and
 * reloads scene 0.
 */
using UnityEngine;
using System.Collections;

public class resetgame : MonoBehaviour
{
    public void  OnMouseDown (){
    guiText.material.color = Color.green;
    }
    
   public IEnumerator OnMouseUp (){
   yield return new WaitForEndOfFrame();
    	Time.timeScale=1;
    guiText.material.color = Color.white;
    Application.LoadLevel (0);
    }
    
public  void Main (){}
}
