/*
 * Slides this object back and forth along local x between -690 and -560, half a unit per frame,
 * only while time is not paused.
 */
using UnityEngine;

public class backboardmove : MonoBehaviour {
	public bool goright;
	public bool goleft;
	// Use this for initialization
	void Start () {
		
		goright=true;
		
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(Time.timeScale>0){
		// Reaching either bound flips the flags; note that goright decreases x and goleft
		// increases it.
		if(transform.localPosition.x<=-690)
		{goleft=true;
			goright=false;}
		if(transform.localPosition.x>=-560)
		{goleft=false;
			goright=true;}
		
		if(goright){
			Vector3 pos=transform.localPosition;
			pos.x=transform.localPosition.x-.5f;
			transform.localPosition=pos;
			
		}
		
		if(goleft){
			Vector3 pos=transform.localPosition;
			pos.x=transform.localPosition.x+.5f;
			transform.localPosition=pos;
			
		}
		}
		
	}
}
