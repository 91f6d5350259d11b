/// <summary>
/// Tints this GUI texture red while it is pressed; on release restores the saved colour and lowers
/// the shared rightarrow_venueselect.venueint by one.
/// </summary>
[System.Serializable]
public class leftarrow_venueselect : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color currentcolor;
	#region Methods
	public virtual void Start()
	{
		this.currentcolor = this.guiTexture.color;
	}
	
	public virtual void OnMouseUp()
	{
		this.guiTexture.color = this.currentcolor;
		rightarrow_venueselect.venueint = rightarrow_venueselect.venueint - 1;
	}
	
	public virtual void OnMouseDown()
	{
		this.guiTexture.color = UnityEngine.Color.red;
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
