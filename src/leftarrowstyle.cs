/// <summary>
/// Slides levelparent one unit right along local x per click, over two stops, and tints this GUI
/// texture red while it is pressed. OnMouseUp raises clickbool. Update then starts Anim when x is
/// exactly -1, or Anim2 when it is exactly -2.
/// </summary>
[System.Serializable]
public class leftarrowstyle : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject levelparent;
	public UnityEngine.Color currentcolor;
	public bool clickbool;
	#region Methods
	public virtual void Start()
	{
		this.currentcolor = this.guiTexture.color;
	}
	
	public virtual void Update()
	{
		if (this.clickbool)
		{
			// Exact comparisons rely on each coroutine snapping x onto its stop; a click during a
			// slide matches neither value and is ignored.
			if (this.levelparent.transform.localPosition.x == -1)
			{
				this.StartCoroutine_Auto(this.Anim());
			}
			if (this.levelparent.transform.localPosition.x == -2)
			{
				this.StartCoroutine_Auto(this.Anim2());
			}
		}
		// Reset each frame, so every click triggers at most one slide.
		this.clickbool = false;
	}
	
	public virtual void OnMouseUp()
	{
		this.clickbool = true;
		this.guiTexture.color = this.currentcolor;
	}
	
	public virtual System.Collections.IEnumerator Anim()
	{
		while (this.levelparent.transform.localPosition.x < 0)
		{
			UnityEngine.Vector3 position = this.levelparent.transform.localPosition;
			position.x = this.levelparent.transform.localPosition.x + 2 * UnityEngine.Time.deltaTime * 0.8f;
			this.levelparent.transform.localPosition = position;
			if (!(this.levelparent.transform.localPosition.x < 0))
			{
				UnityEngine.Vector3 snapped = this.levelparent.transform.localPosition;
				snapped.x = 0;
				this.levelparent.transform.localPosition = snapped;
			}
			yield return null;
		}
	}
	
	public virtual System.Collections.IEnumerator Anim2()
	{
		while (this.levelparent.transform.localPosition.x < -1)
		{
			UnityEngine.Vector3 position = this.levelparent.transform.localPosition;
			// Speed is 2 * 0.8 = 1.6 units per second, so the slide from -2 to -1 takes about
			// 0.625 s.
			position.x = this.levelparent.transform.localPosition.x + 2 * UnityEngine.Time.deltaTime * 0.8f;
			this.levelparent.transform.localPosition = position;
			// Snaps x onto -1 when a step crosses it, which keeps the next exact test in Update
			// possible.
			if (!(this.levelparent.transform.localPosition.x < -1))
			{
				UnityEngine.Vector3 snapped = this.levelparent.transform.localPosition;
				snapped.x = -1;
				this.levelparent.transform.localPosition = snapped;
			}
			yield return null;
		}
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
