/// <summary>
/// Every frame, copies each ball's local position onto its matching projector, so projector N
/// tracks ball N.
/// </summary>
[System.Serializable]
public class parentprojector : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ball1;
	public UnityEngine.GameObject ball2;
	public UnityEngine.GameObject ball3;
	public UnityEngine.GameObject ball4;
	public UnityEngine.GameObject ball5;
	public UnityEngine.GameObject projector1;
	public UnityEngine.GameObject projector2;
	public UnityEngine.GameObject projector3;
	public UnityEngine.GameObject projector4;
	public UnityEngine.GameObject projector5;
	#region Methods
	public virtual void Update()
	{
		// Only local positions are copied, so a projector lands on its ball only when both share
		// the same parent space.
		this.projector1.transform.localPosition = this.ball1.transform.localPosition;
		this.projector2.transform.localPosition = this.ball2.transform.localPosition;
		this.projector3.transform.localPosition = this.ball3.transform.localPosition;
		this.projector4.transform.localPosition = this.ball4.transform.localPosition;
		this.projector5.transform.localPosition = this.ball5.transform.localPosition;
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
