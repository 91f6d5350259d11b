/*
 * A menu button that, on release, plays the style and ball-up animations backwards at 0.75 speed,
 * waits half a second, then plays the level select animation forwards.
 */
using UnityEngine;
using System.Collections;

public class ae : MonoBehaviour
{
    public GameObject levelselect;
    public GameObject styleparent;
    public GameObject ballup;
    
    void  OnMouseDown ()  
    {
        guiText.material.color = Color.green; 
    }
    
    
    IEnumerator  OnMouseUp ()  
    {
        guiText.material.color = Color.white;
        styleparent.animation["volume_anim"].speed = -0.75f;
        // Starting at the clip length is what lets the negative speed play back toward the start.
        styleparent.animation["volume_anim"].time = styleparent.animation["volume_anim"].length;
        styleparent.animation.Play("volume_anim");
        ballup.animation["ballup"].speed = -0.75f;
        ballup.animation["ballup"].time = ballup.animation["ballup"].length;
        ballup.animation.Play("ballup");
        // WaitForSeconds counts scaled time, so this pause only ends while timeScale is above
        // zero.
        yield return new WaitForSeconds(0.5f);
        levelselect.animation["volume_anim"].speed = 0.75f;
        levelselect.animation.Play("volume_anim");
    }
}
