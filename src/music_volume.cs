/// <summary>
/// Plays this object's audio at the stored "Music" volume, and re-reads the volume every frame so
/// slider changes take effect at once. Full volume when the key has never been saved.
/// </summary>
[System.Serializable]
public class music_volume : UnityEngine.MonoBehaviour
{
	public bool musicwait;
	#region Methods
	public virtual void Awake()
	{
		this.musicwait = false;
		this.audio.volume = UnityEngine.PlayerPrefs.GetFloat("Music", 1);
		this.musicwait = true;
	}
	
	public virtual void Start()
	{
		this.audio.Play();
	}
	
	public virtual void Update()
	{
		if (this.musicwait)
		{
			this.audio.volume = UnityEngine.PlayerPrefs.GetFloat("Music", 1);
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
