/// <summary>
/// On mouse release, shows the loading object and then loads scene 2 by build index, replacing this
/// scene.
/// </summary>
[System.Serializable]
public class LevelTwoButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject loading;
	#region Methods
	public virtual void OnMouseUp()
	{
		this.loading.SetActive(true);
		UnityEngine.Application.LoadLevel(2);
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
