/*
 * Estimates the force on five tracked balls after this object is hit, and plays a bounce sound
 * scaled by that force. OnCollisionEnter only records the collision and sets a flag. The next
 * FixedUpdate computes each ball's force as mass times its velocity change since the previous
 * physics step, passes the result to the five hooks, and stores the current velocities for the
 * next step.
 */
using System;
using UnityEngine;

[Serializable]
public class wood : MonoBehaviour {
	/// <summary>
	/// Set by OnCollisionEnter and consumed by the next FixedUpdate, so several contacts within one
	/// step produce a single estimate.
	/// </summary>
	public bool fCollided;
	/// <summary>
	/// Velocities from the previous step; they are refreshed every FixedUpdate, collision or not,
	/// so each difference covers exactly one step.
	/// </summary>
	public Vector3 fLastVel1;
	public Vector3 fLastVel2;
	public Vector3 fLastVel3;
	public Vector3 fLastVel4;
	public Vector3 fLastVel5;
	public AudioClip bounce;
	public Collision fCollision;
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public GameObject ball5;
	public virtual void  OnCollisionEnter(Collision coll) {
		fCollision = coll;
		fCollided = true;
	}


	/// <summary>
	/// Empty virtual hooks that receive the recorded collision and each ball's estimated force.
	/// </summary>
	public virtual void OnAfterCollision1( Collision coll,  Vector3 force1) {}
	public virtual void OnAfterCollision2( Collision coll,  Vector3 force2) {}
	public virtual void OnAfterCollision3( Collision coll,  Vector3 force3) {}
	public virtual void OnAfterCollision4( Collision coll,  Vector3 force4) {}
	public virtual void OnAfterCollision5( Collision coll,  Vector3 force5) {}

	public virtual void  FixedUpdate() {
		Vector3 force1 = default(Vector3);
		Vector3 force2 = default(Vector3);
		Vector3 force3 = default(Vector3);
		Vector3 force4 = default(Vector3);
		Vector3 force5 = default(Vector3);
		if (fCollided) {
			fCollided = false;
			// Example: a 1 m/s change over a 0.02 s step gives an acceleration of 50; with a mass
			// of 0.5 the force is 25, which is above the sound threshold. This is computed for
			// every ball, whichever one touched.
			var acceleration1 = (ball1.rigidbody.velocity - fLastVel1) / Time.fixedDeltaTime;
			force1 = ball1.rigidbody.mass * acceleration1;
			var acceleration2 = (ball2.rigidbody.velocity - fLastVel2) / Time.fixedDeltaTime;
			force2 = ball2.rigidbody.mass * acceleration2;
			var acceleration3 = (ball3.rigidbody.velocity - fLastVel3) / Time.fixedDeltaTime;
			force3 = ball3.rigidbody.mass * acceleration3;
			var acceleration4 = (ball4.rigidbody.velocity - fLastVel4) / Time.fixedDeltaTime;
			force4 = ball4.rigidbody.mass * acceleration4;
			var acceleration5 = (ball5.rigidbody.velocity - fLastVel5) / Time.fixedDeltaTime;
			force5 = ball5.rigidbody.mass * acceleration5;
			
			OnAfterCollision1(fCollision, force1);
			OnAfterCollision2(fCollision, force2);
			OnAfterCollision3(fCollision, force3);
			OnAfterCollision4(fCollision, force4);
			OnAfterCollision5(fCollision, force5);
		}
		// Stored only after the force calculation, which therefore still sees the previous step's
		// values.
		fLastVel1 = ball1.rigidbody.velocity;
		fLastVel2 = ball2.rigidbody.velocity;
		fLastVel3 = ball3.rigidbody.velocity;
		fLastVel4 = ball4.rigidbody.velocity;
		fLastVel5 = ball5.rigidbody.velocity;
		
		// Forces stay zero in steps without a collision, so sounds play only right after one.
		// Volume is 0.01 × magnitude (25 gives 0.25); when several balls qualify, the last
		// assignment wins.
		if (force1.magnitude >= 20) {
			audio.PlayOneShot(bounce);
			audio.volume = 0.01f*force1.magnitude;
		}
		
		if (force2.magnitude >= 20) {
			audio.PlayOneShot(bounce);
			audio.volume = 0.01f*force2.magnitude;
		}
		
		if (force3.magnitude >= 20) {
			audio.PlayOneShot(bounce);
			audio.volume = 0.01f*force3.magnitude;
		}
		
		if (force4.magnitude >= 20) {
			audio.PlayOneShot(bounce);
			audio.volume = 0.01f*force4.magnitude;
		}
		
		if (force5.magnitude >= 20) {
			audio.PlayOneShot(bounce);
			audio.volume = 0.01f*force5.magnitude;
		}
	}

	public virtual void  Main() {
	}
}
