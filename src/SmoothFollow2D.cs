/*
 * Moves this object toward target each frame, easing x and y separately with SmoothDamp over about
 * smoothTime seconds while leaving z unchanged.
 */
using UnityEngine;
[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {

	public Transform target;
	public float smoothTime = 0.3f;
	private Transform thisTransform;
	/// <summary>
	/// Per-axis speed that SmoothDamp updates by reference and reuses on the next frame.
	/// </summary>
	private Vector2 velocity;

	public virtual void Start() {
		thisTransform = transform;
	}

	public virtual void Update () {
		Vector3 position = thisTransform.position;
		position.x = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		thisTransform.position = position;
		position = thisTransform.position;
		position.y = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		thisTransform.position = position;
	}
}
