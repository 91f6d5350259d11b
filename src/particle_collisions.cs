/// <summary>
/// Writes "Damage" to the console whenever one of this object's particles hits an object tagged
/// "net".
/// </summary>
[System.Serializable]
public class particle_collisions : UnityEngine.MonoBehaviour
{
	#region Methods
	public virtual void OnParticleCollision(UnityEngine.GameObject collision)
	{
		if (collision.transform.tag == "net")
		{
			UnityEngine.Debug.Log("Damage");
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
