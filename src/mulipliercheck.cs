/*
 * Counts balls leaving this trigger into shared static counters. Each exit of a "ball"-tagged
 * object adds one to shot, and the next FixedUpdate adds one to numberofshots. Each physics step
 * copies points2.collisioncountsingle, and shot is reset to 0 while that value is 0.
 */

[System.Serializable]
public class mulipliercheck : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int shot;
	[System.NonSerialized]
	public static int collisionsingles;
	[System.NonSerialized]
	public static float numberofshots;
	public bool numberbool;
	#region Methods
	public virtual void OnTriggerExit(UnityEngine.Collider coll)
	{
		if (coll.gameObject.tag == "ball")
		{
			mulipliercheck.shot = mulipliercheck.shot + 1;
			this.numberbool = true;
		}
	}
	
	public virtual void FixedUpdate()
	{
		// Flags raised by several exits within one physics step add only one to numberofshots.
		mulipliercheck.collisionsingles = points2.collisioncountsingle;
		if (mulipliercheck.collisionsingles == 0)
		{
			mulipliercheck.shot = 0;
		}
		if (this.numberbool)
		{
			this.numberbool = false;
			mulipliercheck.numberofshots = mulipliercheck.numberofshots + 1;
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
