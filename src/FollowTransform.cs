/*
 * Each frame, copies the target's position onto this object, and also its forward direction when
 * faceForward is set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour
{
    //Assign a Transform from the Inspector that you want to copy
    public Transform targetTransform;
    public bool faceForward = false;
    //This stores your Transform so you don't have to use .transform or tfm over and over again.
    private Transform thisTransform;

    void  Start ()
    {
        // Unity runs Start before the first Update, so the cached transform is ready before Update
        // reads it.
        thisTransform = transform;
    }
    
    void  Update ()
    {
        //Copy the position of the targetTransform, instance.
        thisTransform.position = targetTransform.position;
        if(faceForward)
            thisTransform.forward = targetTransform.forward;
    }
}
