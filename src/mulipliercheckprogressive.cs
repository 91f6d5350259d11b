/*
 * Counts balls tagged "ball" leaving this trigger. Each exit adds one to the static shot and
 * prints it, and the next FixedUpdate adds one to numberofshots. shot is reset to 0 while
 * pointsprogressive.collisioncountsingle is 0.
 */

[System.Serializable]
public class mulipliercheckprogressive : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int shot;
	[System.NonSerialized]
	public static float numberofshots;
	public bool numberbool;
	#region Methods
	public virtual void OnTriggerExit(UnityEngine.Collider coll)
	{
		if (coll.gameObject.tag == "ball")
		{
			mulipliercheckprogressive.shot = mulipliercheckprogressive.shot + 1;
			UnityEngine.MonoBehaviour.print("shot" + mulipliercheckprogressive.shot);
			this.numberbool = true;
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (this.numberbool)
		{
			this.numberbool = false;
			// numberofshots is raised before the reset check, so in the same step an exit still
			// counts as a shot even if shot is cleared.
			mulipliercheckprogressive.numberofshots = mulipliercheckprogressive.numberofshots + 1;
		}
		if (pointsprogressive.collisioncountsingle == 0)
		{
			mulipliercheckprogressive.shot = 0;
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
