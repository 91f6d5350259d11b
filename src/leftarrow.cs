/// <summary>
/// Slides levelparent one unit to the right along its local x each time this GUI texture is
/// clicked, and tints the texture red while it is pressed. OnMouseUp only raises clickbool. The
/// next Update reads levelparent's exact x (-1, -2 or -3) and starts the coroutine that moves it to
/// the next whole-number stop (0, -1 or -2).
/// </summary>
[System.Serializable]
public class leftarrow : UnityEngine.MonoBehaviour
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
		// The exact float tests match only because each coroutine snaps x onto a whole number when
		// it arrives, so a click made while x is mid-slide matches no stop and is dropped.
		if (this.clickbool)
		{
			if (this.levelparent.transform.localPosition.x == -1)
			{
				this.StartCoroutine_Auto(this.Anim());
			}
			if (this.levelparent.transform.localPosition.x == -2)
			{
				this.StartCoroutine_Auto(this.Anim2());
			}
			if (this.levelparent.transform.localPosition.x == -3)
			{
				this.StartCoroutine_Auto(this.Anim3());
			}
		}
		// Cleared every frame, so a click acts on the next Update only and starts at most one
		// coroutine.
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
			// Moves at 2 * 0.8 = 1.6 units per second, so one stop takes about 0.625 s; at 50
			// frames per second each step is 0.032.
			position.x = this.levelparent.transform.localPosition.x + 2 * UnityEngine.Time.deltaTime * 0.8f;
			this.levelparent.transform.localPosition = position;
			// An overshoot past the stop is clamped back onto it, so the exact test in Update can
			// match on the next click.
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
			position.x = this.levelparent.transform.localPosition.x + 2 * UnityEngine.Time.deltaTime * 0.8f;
			this.levelparent.transform.localPosition = position;
			if (!(this.levelparent.transform.localPosition.x < -1))
			{
				UnityEngine.Vector3 snapped = this.levelparent.transform.localPosition;
				snapped.x = -1;
				this.levelparent.transform.localPosition = snapped;
			}
			yield return null;
		}
	}
	
	public virtual System.Collections.IEnumerator Anim3()
	{
		while (this.levelparent.transform.localPosition.x < -2)
		{
			UnityEngine.Vector3 position = this.levelparent.transform.localPosition;
			position.x = this.levelparent.transform.localPosition.x + 2 * UnityEngine.Time.deltaTime * 0.8f;
			this.levelparent.transform.localPosition = position;
			if (!(this.levelparent.transform.localPosition.x < -2))
			{
				UnityEngine.Vector3 snapped = this.levelparent.transform.localPosition;
				snapped.x = -2;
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
