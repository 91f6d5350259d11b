/*
 * Tilting the device pushes the ball, and the ball is then turned to match the distance it has
 * moved.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
    public Vector3 tilt = Vector3.zero;
    public float speed = 0;
    private float circ;
    private Vector3 previousPosition;

    void  Start ()
    {
        // The collider's half-width along x is used as the radius.
        circ = 2 * Mathf.PI * collider.bounds.extents.x;
        previousPosition = transform.position;
    }
    
    void  Update ()
    {
        // Device y tilt drives world x and device x tilt drives z, and the force is scaled by
        // speed and frame time.
        tilt.x = -Input.acceleration.y;
        tilt.z = Input.acceleration.x;
        rigidbody.AddForce(tilt * speed * Time.deltaTime);
    }
    
    void  LateUpdate ()
    {
        Vector3 rotation = transform.position - previousPosition;
        rotation = new Vector3(rotation.z,0,-rotation.x);
        // For example, with circ at 3.14, a move of 3.14 along x turns the ball -360 degrees about
        // z.
        transform.Rotate(rotation / circ * 360 , Space.World);
        previousPosition = transform.position;
    }
}
