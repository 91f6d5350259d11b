/// <summary>
/// A draggable volume slider. While the mouse button is held on it, the knob follows the mouse
/// between x 0.26 and 0.54. Every frame its position is turned into a volume and stored under the
/// "Music" key, which music_volume reads.
/// </summary>
[System.Serializable]
public class music_controller : UnityEngine.MonoBehaviour
{
	public bool click;
	public float mousex;
	public float volume;
	#region Methods
	public virtual void Update()
	{
		mousex = UnityEngine.Input.mousePosition.x / UnityEngine.Screen.width;
		if (this.click)
		{
			if (!(this.mousex <= 0.54f))
			{
				this.mousex = 0.54f;
			}
			if (!(this.mousex >= 0.26f))
			{
				this.mousex = 0.26f;
			}
			UnityEngine.Vector3 position = this.transform.localPosition;
			position.x = this.mousex;
			this.transform.localPosition = position;
		}
		// Volume is the offset from the left end over the slider's length, so it ranges from 0 to 1.
		// Example: a mouse at 40% of the screen width puts the knob at x 0.40, giving volume 0.5.
		this.volume = (this.transform.localPosition.x - 0.26f) / 0.28f;
		UnityEngine.PlayerPrefs.SetFloat("Music", this.volume);
	}
	
	public virtual void OnMouseDown()
	{
		this.click = true;
	}
	
	public virtual void OnMouseUp()
	{
		this.click = false;
	}
	
	public virtual void Start()
	{
		// Inverts the mapping in Update: a stored volume of 0.5 puts the knob back at x 0.40. With
		// none stored yet, the music starts at full volume.
		float startx = UnityEngine.PlayerPrefs.GetFloat("Music", 1) * 0.28f + 0.26f;
		UnityEngine.Vector3 position = this.transform.position;
		position.x = startx;
		this.transform.position = position;
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
