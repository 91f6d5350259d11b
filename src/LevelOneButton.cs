/// <summary>
/// On mouse release, shows the loading object and then loads scene 1 by build index, replacing the
/// current scene.
/// </summary>
[System.Serializable]
public class LevelOneButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject loading;
	public UnityEngine.GameObject AdPanel;
	#region Methods
	public virtual void OnMouseUp()
	{
		this.loading.SetActive(true);
		UnityEngine.Application.LoadLevel(1);
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
