/// <summary>
/// Adds one to this instance's multipliercount every time an object tagged "Points" leaves its
/// trigger.
/// </summary>
[System.Serializable]
public class mulitplier : UnityEngine.MonoBehaviour
{
	public int multipliercount;
	#region Methods
	public virtual void OnTriggerExit(UnityEngine.Collider coll)
	{
		if (coll.gameObject.tag == "Points")
		{
			this.multipliercount = this.multipliercount + 1;
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
