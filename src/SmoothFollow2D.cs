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
		float _tmp1 = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		Vector3 _tmp0 = thisTransform.position;
		_tmp0.x = _tmp1;
		thisTransform.position = _tmp0;
		float _tmp2 = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		Vector3 _tmp3 = thisTransform.position;
		_tmp3.y = _tmp2;
		thisTransform.position = _tmp3;
	}
}
