/*
 * Slides levelparent one unit left per release of this arrow, toward -1, -2 or -3 in local x, at
 * 1.6 units per second. OnMouseUp sets a flag that Update consumes on its next run, choosing the
 * slide from the current position.
 */
using UnityEngine;
using System.Collections;

public class rightarrow : MonoBehaviour
{
public GameObject levelparent;

public Color currentcolor;
public bool clickbool;

public void Start (){

// This colour is restored on release after OnMouseDown turns the texture red.
currentcolor = guiTexture.color;
}
	



public void Update ()
{
if ( clickbool == true )
{

// At x = -2 both the -1 and -2 tests pass, so Anim2 and Anim3 both start, and Anim2 ends at once
// because x is not above -2. A position mid-slide, such as -0.5, matches no test, so the click is
// ignored.
if( levelparent.transform.localPosition.x >= 0)
{
StartCoroutine( Anim() );
}

if( levelparent.transform.localPosition.x <= -1)
{
StartCoroutine( Anim2() );
}

if( levelparent.transform.localPosition.x <= -2)
{
StartCoroutine(Anim3() );
}

}

clickbool = false;


}


	 public void OnMouseUp()
	{
	
	clickbool = true;
	guiTexture.color = currentcolor;
	
	
	}
	
	
	
	public IEnumerator Anim () 
	{
	
		while ( levelparent.transform.localPosition.x > -1)
		{
		
		Vector3 p = levelparent.transform.localPosition;
		p.x -= 2 * Time.deltaTime * 0.8f;
		levelparent.transform.localPosition = p;
		// Clamps the overshoot so the slide stops exactly at -1.
		if (levelparent.transform.localPosition.x < -1)
		{
		Vector3 q = levelparent.transform.localPosition;
		q.x = -1;
		levelparent.transform.localPosition = q;
		}
		yield return null;
		}
	
	}
	
	public IEnumerator Anim2() 
	{
	
		while ( levelparent.transform.localPosition.x > -2)
		{
		
		Vector3 p = levelparent.transform.localPosition;
		p.x -= 2 * Time.deltaTime * 0.8f;
		levelparent.transform.localPosition = p;
		if (levelparent.transform.localPosition.x < -2)
		{
		Vector3 q = levelparent.transform.localPosition;
		q.x = -2;
		levelparent.transform.localPosition = q;
		}
		yield return null;
		}
	
	}
	
	public IEnumerator Anim3()
	{
	
		while ( levelparent.transform.localPosition.x > -3)
		{
		
		Vector3 p = levelparent.transform.localPosition;
		p.x -= 2 * Time.deltaTime * 0.8f;
		levelparent.transform.localPosition = p;
		if (levelparent.transform.localPosition.x < -3)
		{
		Vector3 q = levelparent.transform.localPosition;
		q.x = -3;
		levelparent.transform.localPosition = q;
		}
		yield return null;
		}
	
	}
	
	public void OnMouseDown(){
    		guiTexture.color = Color.red;
    }
    public void Main() {}

}
