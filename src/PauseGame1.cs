/*
 * A start button that keeps time frozen until it is released. On release it unpauses the game,
 * hides the start group and sets the net density to 0.75 plus addnet, which grows by 0.01 with
 * each press.
 */
using UnityEngine;
using System.Collections;

public class PauseGame1 : MonoBehaviour
{
    public GameObject startgamestuff;
    public InteractiveCloth net;
    public float addnet;
    void  Start ()
    {
        Time.timeScale = 0;
    }
    
    void  OnMouseDown ()  
    {
        guiText.material.color = Color.green; 
    }
    
    
    IEnumerator  OnMouseUp ()  
    {
        addnet += 0.01f;
        yield return new WaitForEndOfFrame ();
        Time.timeScale= 1;
        guiText.material.color = Color.white; 
        startgamestuff.SetActive(false);
        // The first release gives 0.76 and the second 0.77.
        net.density = 0.75f + addnet;
    }
}
