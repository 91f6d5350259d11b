/*
 * A button that turns green while pressed and, on release, loads the scene at index currentlevel.
 */
using UnityEngine;

public class PlayAgain : MonoBehaviour
{
    public int currentlevel = 1;
    
    void  OnMouseDown ()  
    {
        guiText.material.color = Color.green; 
    }
    

    void  OnMouseUp ()  
    {
        guiText.material.color = Color.white; 
        Application.LoadLevel(currentlevel);
    }    
}
