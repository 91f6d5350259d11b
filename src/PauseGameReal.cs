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
        int i = 1;
        Vector3 v = gameObject.transform.position;
        v.z = i;
        gameObject.transform.position = v;
        var chance = 0.12f;
        var scale = gameObject.transform.localScale;
        scale.x = chance;
        gameObject.transform.localScale = scale;
        // Screens with a width or height of exactly 1024 get an x scale of 0.09, and all others
        // keep 0.12.
        if (Screen.width == 1024 || Screen.height == 1024)
        {
            var chance2 = 0.09f;
            var scale2 = gameObject.transform.localScale;
            scale2.x = chance2;
            gameObject.transform.localScale = scale2;
        }
        else
        {
            var chance3 = 0.12f;
            var scale3 = gameObject.transform.localScale;
            scale3.x = chance3;
            gameObject.transform.localScale = scale3;
        }
    }
}
