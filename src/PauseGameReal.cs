/*
 * A pause button: when released while the game runs, it freezes time, shows the pause group and
 * sets the net density to 0.744. At start it moves itself to z 1 and picks its x scale from the
 * screen size.
 */
using UnityEngine;

public class PauseGameReal : MonoBehaviour
{
    public GameObject pausegamestuff;
    public InteractiveCloth net;
    public GameObject startgametext;
    public GameObject endgame;
    
    void  OnMouseUp ()
    {
        // Goes on when at least one of the start text and the end game object is inactive, and the
        // timeScale check keeps an already paused game from being paused again.
        if(startgametext.activeSelf == false || endgame.activeSelf == false)
            if(Time.timeScale == 1)
        {
            Time.timeScale = 0;
            pausegamestuff.SetActive(true);
            net.density = 0.744f;
        }
    }


    void Start ()
    {
        Vector3 v = gameObject.transform.position;
        v.z = 1;
        gameObject.transform.position = v;
        var scale = gameObject.transform.localScale;
        scale.x = 0.12f;
        gameObject.transform.localScale = scale;
        // Screens with a width or height of exactly 1024 get an x scale of 0.09, and all others
        // keep 0.12.
        if (Screen.width == 1024 || Screen.height == 1024)
        {
            scale = gameObject.transform.localScale;
            scale.x = 0.09f;
            gameObject.transform.localScale = scale;
        }
        else
        {
            scale = gameObject.transform.localScale;
            scale.x = 0.12f;
            gameObject.transform.localScale = scale;
        }
    }
}
