/// <summary>
/// Steps the level carousel back by one by playing levelparent's forward transition clip in
/// reverse. OnMouseUp lowers the shared rightarrowtest.levelint when it is at least 1 and no click
/// waits, and raises clickbool. Update waits until no animation is playing, then uses the new
/// levelint to choose which clip to reverse. The sliding coroutines and isanimationplaying are
/// not started from here.
/// </summary>
[System.Serializable]
public class leftarrowtest : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject levelparent;
	public UnityEngine.Color currentcolor;
	public bool clickbool;
	#region Methods
	public virtual void Start()
	{
		this.currentcolor = this.guiTexture.color;
	}
	
	public virtual void OnMouseUp()
	{
		// Clicks at index 0 are ignored, so this never pushes levelint below 0, and so is a click
		// while one still waits for its clip.
		if (rightarrowtest.levelint >= 1 && !this.clickbool)
		{
			this.clickbool = true;
			rightarrowtest.levelint = rightarrowtest.levelint - 1;
		}
		this.guiTexture.color = this.currentcolor;
	}
	
	public virtual void Update()
	{
		// A click made while a clip is still playing stays pending in clickbool and is served once
		// that clip finishes.
		if (!this.levelparent.animation.isPlaying && this.clickbool)
		{
			if (rightarrowtest.levelint == 0)
			{
				// With speed -2 the clip runs backwards at double speed, and setting time to its
				// length starts playback from the last frame. Without this, a reversed clip
				// starting at time 0 would end at once. Example: going from the second item to the
				// first, levelint becomes 0, so l1_l2 is reversed.
				this.levelparent.animation["l1_l2"].speed = -2;
				this.levelparent.animation["l1_l2"].time = this.levelparent.animation["l1_l2"].length;
				this.levelparent.animation.Play("l1_l2");
				this.clickbool = false;
			}
			if (rightarrowtest.levelint == 1)
			{
				this.levelparent.animation["l2_l3"].speed = -2;
				this.levelparent.animation["l2_l3"].time = this.levelparent.animation["l2_l3"].length;
				this.levelparent.animation.Play("l2_l3");
				this.clickbool = false;
			}
			if (rightarrowtest.levelint == 2)
			{
				this.levelparent.animation["l3_l4"].speed = -2;
				this.levelparent.animation["l3_l4"].time = this.levelparent.animation["l3_l4"].length;
				this.levelparent.animation.Play("l3_l4");
				this.clickbool = false;
			}
			if (rightarrowtest.levelint == 3)
			{
				this.levelparent.animation["l4_l5"].speed = -2;
				this.levelparent.animation["l4_l5"].time = this.levelparent.animation["l4_l5"].length;
				this.levelparent.animation.Play("l4_l5");
				this.clickbool = false;
			}
			// Clears the request even when levelint matches none of the four cases, so an index
			// above 3 plays nothing.
			this.clickbool = false;
		}
	}
	
	/// <summary>
	/// Moves levelparent right at 1.6 units per second until x reaches 0, snapping onto 0 on the
	/// frame it gets there.
	/// </summary>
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
	
	public virtual System.Collections.IEnumerator isanimationplaying()
	{
		// Logs "playing" and clears clickbool every frame while levelparent's animation runs, then
		// ends.
		while (this.levelparent.animation.isPlaying)
		{
			UnityEngine.MonoBehaviour.print("playing");
			this.clickbool = false;
			yield return null;
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
