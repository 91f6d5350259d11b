/// <summary>
/// On first contact with an object tagged "netnoncollide" or "rim", stops all further collisions
/// between that collider and this one.
/// </summary>
[System.Serializable]
public class netignorecollision : UnityEngine.MonoBehaviour
{
	#region Methods
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if ((collision.gameObject.tag == "netnoncollide") || (collision.gameObject.tag == "rim"))
		{
			UnityEngine.Physics.IgnoreCollision(collision.collider, this.collider);
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
