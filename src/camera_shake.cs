/*
 * Shakes the camera when either static shake flag on points2 or pointsprogressive is set: both
 * flags are cleared, an explosion clip plays, and random offsets shrink each frame.
 */
using UnityEngine;

public class camera_shake : MonoBehaviour {
	
	public Vector3 originPosition;
	public Quaternion originRotation;
	
	public float shake_decay;

	public float shake_intensity;

	public AudioClip expl;

	void Update(){

		if (shake_intensity > 0){
			transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			// Each quaternion component is nudged directly by up to 0.2 times the intensity around
			// the rotation captured in Shake.
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
				originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
			// Starting at 0.0225 and falling 0.0015 per frame, the shake lasts about 15 frames.
			shake_intensity -= shake_decay;
		
		}
		if(points2.shakebool || pointsprogressive.shakeboolprog){
		points2.shakebool=false;
		pointsprogressive.shakeboolprog=false;
     	  Shake();
		
		
		}
		
		}
	
	public void Shake(){
		audio.PlayOneShot(expl,PlayerPrefs.GetFloat("Sfx"));
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .0225f;
		shake_decay = 0.0015f;}
}
