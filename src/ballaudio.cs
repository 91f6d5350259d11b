/*
 * Plays a rim clip after touching an object tagged "rim" and a bounce clip, louder for harder
 * hits, when the estimated collision force reaches 20.
 */
using UnityEngine;

public class ballaudio : MonoBehaviour {
	
	public AudioClip bounced;
	public AudioClip rim;
	
	private bool fCollided;
	private Vector3 fLastVel;
	private Collision fCollision;
	private bool fcollidedrim;
	
	// Use this for initialization
	void Start () {
		audio.volume=PlayerPrefs.GetFloat("Sfx");
	}
	
	void  OnCollisionEnter ( Collision coll  ){
		fCollision = coll;
		fCollided = true;
		
		if(coll.gameObject.tag =="rim")
			
			fcollidedrim=true;
		
	}
	
	void FixedUpdate (){
		Vector3 vel;
		Vector3 force = Vector3.zero;
		if(fCollided){
			fCollided = false;
			// Force is mass times the velocity change since the last physics step over the step
			// time; mass 0.6 and change 5 over 0.02s give 150, volume 1.5.
			vel = ((rigidbody.velocity-fLastVel)/Time.fixedDeltaTime);
			force = rigidbody.mass * vel;
			OnAfterCollision(fCollision, force);
		}
		if(fcollidedrim)
		{fcollidedrim=false;
			audio.PlayOneShot(rim);}
		fLastVel = rigidbody.velocity;
		if(force.magnitude>=20)
			audio.PlayOneShot( bounced , 0.01f * force.magnitude );
	}
	
	void OnAfterCollision ( Collision coll  ,   Vector3 force ){
		
	}


}
