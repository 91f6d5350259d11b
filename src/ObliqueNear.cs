/*
 * Before each cull, changes the camera's projection so its near clip plane lies on the horizontal
 * plane through the assigned transform.
 */
using UnityEngine;

public class ObliqueNear : MonoBehaviour
{
    //Assign your water plane to this in the inspector
    public Transform plane;
    
    public Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane) {
        // q is the clip-space frustum corner opposite the plane, taken back to camera space.
        Vector4 q = projection.inverse * new Vector4 (
            Mathf.Sign (clipPlane.x), 
            Mathf.Sign (clipPlane.y), 
            1.0f, 
            1.0f);
        // Scaling by 2 over the dot product puts that corner on the far plane, so depth stays in
        // range.
        Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
        // third row = clip plane - fourth row
        projection[2] = c.x - projection[3];
        projection[6] = c.y - projection[7];
        projection[10] = c.z - projection[11];
        projection[14] = c.w - projection[15];
        
        return projection;
    }
    
    void  OnPreCull ()  
    {
        var projection = camera.projectionMatrix;
        var worldToCameraMatrix = camera.worldToCameraMatrix;
        // Plane n · P + d = 0, where n is the normal vector of the surface:
        Vector3 pos = worldToCameraMatrix.MultiplyPoint(this.plane.position);
        Vector3 normal = worldToCameraMatrix.MultiplyVector(-Vector3.up);
        normal.Normalize();
        Vector4 v = normal;
        // w is the negative distance along the normal, so any point on the plane gives zero.
        v.w = -Vector3.Dot(normal, pos);
        camera.projectionMatrix = CalculateObliqueMatrix (projection, v);
    }
}
