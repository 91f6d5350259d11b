/*
 * Scores a 60-second shooting round. A click that raycasts onto an object named ball1 to ball5
 * counts an attempt for that ball (ballinoutballN). Any collider leaving this trigger scores 2
 * points and plays a sound, and its tag adds a make (ballscoreN). When a make happens and some
 * ball's makes equal its attempts, multcount (the streak) grows. Once the streak is 3 or more,
 * each later make adds 2 * multcount bonus points. The on-screen texts show the points and the
 * time left.
 */

[System.Serializable]
public class points1 : UnityEngine.MonoBehaviour
{
	private bool achievementbool200;
	private bool achievementbool400;
	private bool achievementbool600;
	public int collisioncount;
	public UnityEngine.GUIText points;
	public UnityEngine.GUIText timetext;
	public float timecount;
	public bool stopcounting;
	public UnityEngine.AudioClip sound;
	public UnityEngine.Ray PointerRay;
	public UnityEngine.RaycastHit raycasthit;
	public int multiplierscore;
	public UnityEngine.GameObject multcol;
	public int multiplierscoretally;
	public bool raycastbool;
	public UnityEngine.GameObject ball1;
	public UnityEngine.GameObject ball2;
	public UnityEngine.GameObject ball3;
	public UnityEngine.GameObject ball4;
	public UnityEngine.GameObject ball5;
	public int ballinoutball1;
	public int ballinoutball2;
	public int ballinoutball3;
	public int ballinoutball4;
	public int ballinoutball5;
	public int ballscore1;
	public int ballscore2;
	public int ballscore3;
	public int ballscore4;
	public int ballscore5;
	public bool ballinout2;
	public int multcount;
	public int collisioncountsingle;
	public UnityEngine.GameObject fire;
	public points1()
	{
		this.multcol = new UnityEngine.GameObject();
		this.ball1 = new UnityEngine.GameObject();
		this.ball2 = new UnityEngine.GameObject();
		this.ball3 = new UnityEngine.GameObject();
		this.ball4 = new UnityEngine.GameObject();
		this.ball5 = new UnityEngine.GameObject();
		this.fire = new UnityEngine.GameObject();
	}
	
	#region Methods
	public virtual void Start()
	{
		this.raycastbool = false;
		this.stopcounting = false;
		this.ballinout2 = false;
	}
	
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			// Raycasts from the main camera through the mouse, and the hit is kept in raycasthit
			// for the checks that follow.
			this.PointerRay = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			if (UnityEngine.Physics.Raycast(this.PointerRay, out this.raycasthit))
			{
				if (this.raycasthit.transform.name == "ball1")
				{
					this.multiplierscore++;
					this.ballinoutball1++;
					this.raycastbool = true;
				}
				if (this.raycasthit.transform.name == "ball2")
				{
					this.ballinoutball2++;
					this.multiplierscore++;
					this.raycastbool = true;
				}
				if (this.raycasthit.transform.name == "ball3")
				{
					this.multiplierscore++;
					this.ballinoutball3++;
					this.raycastbool = true;
				}
				if (this.raycasthit.transform.name == "ball4")
				{
					this.multiplierscore++;
					this.ballinoutball4++;
					this.raycastbool = true;
				}
				if (this.raycasthit.transform.name == "ball5")
				{
					this.multiplierscore++;
					this.ballinoutball5++;
					this.raycastbool = true;
				}
				else
				{
					this.raycastbool = false;
				}
			}
		}
		// raycasthit keeps the last hit, so transform is checked for null before its name is read.
		if (this.raycasthit.transform != null && (((this.raycasthit.transform.name == "ball1") || (this.raycasthit.transform.name == "ball2")) || (this.raycasthit.transform.name == "ball3") || (this.raycasthit.transform.name == "ball4") || (this.raycasthit.transform.name == "ball5")))
		{
			if (UnityEngine.Input.GetMouseButtonDown(0))
			{
				// makes + 1 < attempts means at least one throw of this ball was not followed by a
				// make. Example: 1 make and 3 attempts gives 2 < 3. The counters then restart,
				// with this click as attempt 1 and 0 makes, and the streak ends.
				if (((this.ballscore1 + 1 < this.ballinoutball1) || (this.ballscore2 + 1 < this.ballinoutball2)) || (this.ballscore3 + 1 < this.ballinoutball3) || (this.ballscore4 + 1 < this.ballinoutball4) || (this.ballscore5 + 1 < this.ballinoutball5))
				{
					this.multcount = 0;
				}
				if (this.ballscore1 + 1 < this.ballinoutball1)
				{
					this.ballinoutball1 = 1;
					this.ballscore1 = 0;
				}
				if (this.ballscore2 + 1 < this.ballinoutball2)
				{
					this.ballinoutball2 = 1;
					this.ballscore2 = 0;
				}
				if (this.ballscore3 + 1 < this.ballinoutball3)
				{
					this.ballinoutball3 = 1;
					this.ballscore3 = 0;
				}
				if (this.ballscore4 + 1 < this.ballinoutball4)
				{
					this.ballinoutball4 = 1;
					this.ballscore4 = 0;
				}
				if (this.ballscore5 + 1 < this.ballinoutball5)
				{
					this.ballinoutball5 = 1;
					this.ballscore5 = 0;
				}
			}
		}
		// ballinout2 is raised only by a trigger exit since the last Update, so the streak grows
		// at most once per frame and only on a frame after a make.
		if (((this.ballscore1 == this.ballinoutball1) || (this.ballscore2 == this.ballinoutball2)) || (this.ballscore3 == this.ballinoutball3) || (this.ballscore4 == this.ballinoutball4) || (this.ballscore5 == this.ballinoutball5))
		{
			if (this.ballinout2)
			{
				this.multcount = this.multcount + 1;
			}
		}
		// Cleared here so that one make cannot raise the streak twice.
		if (this.ballinout2)
		{
			this.ballinout2 = false;
		}
		if (!this.stopcounting)
		{
			// Time.timeSinceLevelLoad counts seconds since this scene loaded. Example: at 12.5 s the
			// timer reads 47.5, and "f1" formats it with one decimal.
			this.timecount = 60 - UnityEngine.Time.timeSinceLevelLoad;
		}
		this.points.text = "Points = " + this.collisioncount;
		this.timetext.text = this.timecount.ToString("f1");
		if (!(this.timecount > 0))
		{
			this.stopcounting = true;
		}
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider coll)
	{
		// Scoring stops once the timer reaches 0 or less, but the sound and the per-ball makes
		// below still register.
		if (coll && !this.stopcounting)
		{
			this.ballinout2 = true;
			this.collisioncountsingle = this.collisioncountsingle + 1;
			this.collisioncount += 2;
			// The bonus uses the streak as it was before this make, because multcount is raised
			// later, in Update. Example: with multcount 3, a make is worth 2 + 6 = 8 points.
			if (this.multcount >= 3)
			{
				this.collisioncount += 2 * this.multcount;
			}
		}
		if (coll)
		{
			this.audio.PlayOneShot(this.sound);
		}
		// Makes are matched by tag, while attempts in Update are matched by object name, so each
		// ball needs both set to the same "ballN".
		if (coll.gameObject.tag == "ball1")
		{
			this.ballscore1++;
		}
		if (coll.gameObject.tag == "ball2")
		{
			this.ballscore2++;
		}
		if (coll.gameObject.tag == "ball3")
		{
			this.ballscore3++;
		}
		if (coll.gameObject.tag == "ball4")
		{
			this.ballscore4++;
		}
		if (coll.gameObject.tag == "ball5")
		{
			this.ballscore5++;
		}
	}
	
	public virtual void Main()
	{
	}
	#endregion
}
