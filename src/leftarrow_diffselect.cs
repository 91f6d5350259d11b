/// <summary>
/// Tints this GUI texture red while it is pressed; on release restores the saved colour, lowers the
/// shared rightarrow_diffselect.diffint by one and shows the buytext object.
/// </summary>
[System.Serializable]
public class leftarrow_diffselect : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color currentcolor;
	public UnityEngine.GameObject buytext;
	#region Methods
	public virtual void Start()
	{
		this.currentcolor = this.guiTexture.color;
	}
	
	public virtual void OnMouseUp()
	{
		this.guiTexture.color = this.currentcolor;
		rightarrow_diffselect.diffint = rightarrow_diffselect.diffint - 1;
		this.buytext.SetActive(true);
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
