/*
 * Scores a timed basketball round. Each exit from this trigger adds two points and lengthens a run
 * of consecutive makes. From the third make on, multiplierafter3 adds a bonus, shows the run as
 * "NX" and lights the fire effects. FixedUpdate runs the clock and ends a run when the static shot
 * count from mulipliercheck passes the run's length. It also tracks whether all four balls are
 * back and sends score-threshold messages to googlescript. When time is out and the balls are
 * back, counting stops and mainmenu shows the summary, while OnLevelWasLoaded handles the stored
 * high score.
 */
using UnityEngine;
using System.Collections;

public class points2 : MonoBehaviour
{

/// <summary>
/// Each flag lets its threshold message go out at most once per component lifetime.
/// </summary>
private  bool achievementbool200;
private  bool achievementbool400;
private  bool achievementbool600;

	public  int collisioncount;
	public GameObject endgamecollider;

	public GUIText gameover;
    public TextMesh gamescorered;
    public TextMesh gametimered;
    public TextMesh gamehscore;
    public TextMesh gamelvl;
	public   GameObject multipliertext;
	public   GameObject multipliertext2;
	public static  float timeleft;
	public   bool  stopcounting;
	public bool yesbool;
	public AudioClip netswish;
	public AudioClip fireloop;
	public   bool beepbool;

	public   bool hornbool;
public bool raycastbool;
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public  Color color;
	public static  int gamelength;
	public int  multipliercontainer;

	public    GameObject firelight;


	
	
	/// <summary>
	/// Length of the current run of consecutive makes. It is static, and it is zeroed in Start and
	/// whenever FixedUpdate ends a run.
	/// </summary>
	public static  int collisioncountsingle;
public GameObject fire;
    public    GameObject fire2;
	public    Transform firelocation;
	public    GameObject fireconstant;
	public    GameObject net;

	public  AudioClip firesound;
	
	public AudioClip beep;
public   AudioClip airhorn;
	public   bool resetgame;

public   AudioSource beepsource;

	public GUIText finaltxt;
	public GameObject finishedlevel;

public bool ballreturn;
	public bool flamebool;
	
	
	public    int maxmultiplier;
    public float shotsmade;
    public float fgpercentage;
    public GUIText fgpercentagetext;
    public GUIText maxmultipliertext;
public GameObject googlescript;

	
	public static bool shakebool;
	
	
	public void  Start (){
		
		
		Application.targetFrameRate = 60;
		fire.particleSystem.Play();
		fire2.particleSystem.Play();
		

		color = Color.white;
		stopcounting = false;
		// The looping fire starts silent and fully transparent; multiplierafter3 raises it and
		// FadeFire lowers it again.
		fireconstant.audio.volume = 0;
		Color firecolor = fireconstant.particleSystem.startColor;
		firecolor.a = 0;
		fireconstant.particleSystem.startColor = firecolor;

		finishedlevel.SetActive(false);
		
		multipliercontainer = 0;
		collisioncountsingle = 0;
		collisioncount = 0;
		flamebool = true;
		
		fireconstant.particleSystem.playbackSpeed = 2.2f;
		endgamecollider.SetActive(false);
		
		fire.particleSystem.playbackSpeed = .65f;
		fire2.particleSystem.playbackSpeed = .65f;
		maxmultipliertext.fontSize = 40;
		fgpercentagetext.fontSize = 40;

		

	}




	
	public void  FixedUpdate (){
		
		multipliercontainer = mulipliercheck.shot;
// A shot count above the run length, e.g. 4 against a run of 3, ends the run: the labels clear,
// the run restarts at zero and the constant fire fades.
if (multipliercontainer > collisioncountsingle) {
		multipliertext.guiText.text = "";
		multipliertext2.guiText.text = "";
		multipliercontainer = 0;
		collisioncountsingle = 0;
		StartCoroutine("FadeFire");
		}


		if (multipliercontainer == collisioncountsingle + 1) {
		multipliercontainer = collisioncountsingle;
		}

		ballsout();
		ballsback();
		
// The clock only runs at a time scale of exactly 1, so a paused game freezes it.
if ( stopcounting == false && Time.timeScale == 1)
			{
    timeleft -= Time.deltaTime;
			}

    gametimered.text = timeleft.ToString("f1");
			
if (timeleft <= 0)
 {
 timeleft = 0;
 endgamecollider.SetActive(true);
 }

// At zero the end collider turns on, but counting only stops once ballreturn is true, so balls
// still in flight can still score.
if (timeleft <= 0 && ballreturn == true)
 {
 stopcounting = true;
 
 }				
			
 if( stopcounting == true )
 		{
 		StartCoroutine( "mainmenu" );
 		}

// A total that jumps from 190 to 410 in one step sends both the 200 and the 400 messages in that
// step.
if (collisioncount >= 200 && achievementbool200 == false)
{
achievementbool200 = true;
googlescript.SendMessage("twohundredclub");
print("200club");
}

if (collisioncount >= 400 && achievementbool400 == false)
{
achievementbool400 = true;
googlescript.SendMessage("fourhundredclub");
print("400club");
}

if (collisioncount >= 600 && achievementbool600 == false)
{
achievementbool600 = true;
googlescript.SendMessage("sixhundredclub");
print("600club");
}
        
	}
	
	public void  OnTriggerExit ( Collider coll   ){
		
		// The flip happens before any check, so exits that do not score still change which flame
		// plays next.
		if ( flamebool == true )
		{
		flamebool = false;
		}
		else
		{
		flamebool = true;
		}
		
		// Each counted make adds 2 points. shakebool is true only on exactly the third make of a
		// run.
		if ( coll && stopcounting == false)
		{
		collisioncountsingle += 1;
		collisioncount += 2;
        if ( collisioncountsingle >= 3 )
        {
        StartCoroutine( "multiplierafter3" );
        }
        
        if( collisioncountsingle == 3)
        {
        shakebool = true;
        
        }
        else
        {
        shakebool = false;
        }
        

        
        gamescorered.text = collisioncount.ToString();
        
        
        shotsmade += 1;
        if(collisioncountsingle > maxmultiplier)
        {
        maxmultiplier = collisioncountsingle;
        }
        
        }
        
        // The swish plays for any collider exit, even after counting stops, at the stored Sfx
        // volume.
        if (coll)
        {
        audio.PlayOneShot( netswish , PlayerPrefs.GetFloat("Sfx"));
		}
	
	}
	
    /// <summary>
    /// Both labels lose 0.8 alpha per second, so from full alpha they vanish in about 1.25 s; only
    /// the first label's alpha ends the loop.
    /// </summary>
    public  IEnumerator Fade () {

    		while( multipliertext.guiText.material.color.a > 0) {
    		Color c1 = multipliertext.guiText.material.color;
    		c1.a -= (.8f) * Time.deltaTime * 1;
    		multipliertext.guiText.material.color = c1;
    		Color c2 = multipliertext2.guiText.material.color;
    		c2.a -= (.8f) * Time.deltaTime * 1;
    		multipliertext2.guiText.material.color = c2;

    		yield return null;
    		}
    	}
	  
	  	public void FireLightfunc () {
	fireconstant.SetActive(true);
    	}	

    
    	    /// <summary>
    	    /// At 60 fps alpha drops by about 0.33 per frame, so the fire is gone in three frames.
    	    /// Volume falls by 10 × deltaTime × Sfx per frame, and only while alpha is above zero.
    	    /// </summary>
    	    public  IEnumerator FadeFire () {
    		while( fireconstant.particleSystem.startColor.a > 0) {
    		Color c = fireconstant.particleSystem.startColor;
    		c.a -= (100) * Time.deltaTime  * .2f;
    		fireconstant.particleSystem.startColor = c;
    		
    		fireconstant.audio.volume -= (20) * Time.deltaTime  * .5f * PlayerPrefs.GetFloat("Sfx");

    		yield return null;
    		

    		
    		}
    		
    	}
    	
    	public void mainmenu()
    	   {
    	   if(shotsmade > 0)
    {
    // Makes divided by the shot count from mulipliercheck, times 100; e.g. 12 of 20 shows "FG % =
    // 60.0%".
    fgpercentage = (shotsmade / mulipliercheck.numberofshots) * 100;
    }
    
    if(shotsmade == 0) {
    fgpercentage = 0;
    }
    

    fgpercentagetext.text = "FG % = " + fgpercentage.ToString("f1") + "%";
    maxmultipliertext.text = "Max Multiplier = " + maxmultiplier.ToString("f0") + "X";
   
   finishedlevel.SetActive(true);
    finaltxt.guiText.text = "Final Score = " + collisioncount + "!";
    	   
    	}
    	
    	/// <summary>
    	/// Sets the level label and the best score by scene index: 6 shows "C" and ScoreClassic,
    	/// and indices up to 4 show their number and ScorelN. Only level 1 keeps looping each
    	/// frame. Once counting stops there, it reports when Difficulty is 5 and saves the score if
    	/// it beats Scorel1.
    	/// </summary>
    	public IEnumerator OnLevelWasLoaded( int level )
		{
		
 if(level == 6)
		{
		gamelvl.text = "C";
		}
					if( level == 1)
					{
					gamehscore.text = PlayerPrefs.GetInt("Scorel1").ToString("f0");
					}
					
					if( level == 2)
					{
					gamehscore.text = PlayerPrefs.GetInt("Scorel2").ToString("f0");
					}
				if( level == 3)
					{
					gamehscore.text = PlayerPrefs.GetInt("Scorel3").ToString("f0");
					}
					
					if( level == 4)
					{
					gamehscore.text = PlayerPrefs.GetInt("Scorel4").ToString("f0");
					}
					if( level == 6)
					{
					gamehscore.text = PlayerPrefs.GetInt("ScoreClassic").ToString("f0");
					}
					if(level <= 4)
					{
					gamelvl.text = level.ToString("f0");
					}
		
		while( level == 1)
		{
		
					if( stopcounting == true )
					{
					if(PlayerPrefs.GetFloat("Difficulty") == 5.0f)
					{
	    				googlescript.SendMessage("reportscoreclassic");
	    			}
					if(collisioncount > PlayerPrefs.GetInt("Scorel1"))
					{
				    PlayerPrefs.SetInt("Scorel1",collisioncount);
				    gamehscore.text = PlayerPrefs.GetInt("Scorel1").ToString("f0");
				    }
					}
		yield return null;
		}
		
		}

		public void Beep()

		{
		audio.PlayOneShot( beep , PlayerPrefs.GetFloat("Sfx"));
		
		}
		
		public void Horn()

		{
		audio.PlayOneShot( airhorn , PlayerPrefs.GetFloat("Sfx"));
		}
		
public void ballsback()
{
// A ball at exactly z 455 fails both this test and the one in ballsout, so the flag then keeps its
// last value.
if(ball1.transform.position.z > 455 && ball2.transform.position.z > 455 && ball3.transform.position.z > 455 && ball4.transform.position.z > 455 )
{
ballreturn = true;
}
}

public void ballsout()
{
if(ball1.transform.position.z < 455 || ball2.transform.position.z < 455 || ball3.transform.position.z < 455 || ball4.transform.position.z < 455)
{
ballreturn = false;
}

}

public void twohundredclub ()
{

}
public void fourhundredclub ()
{

}

public void sixhundredclub ()
{

}

public void tenmult ()
{

}

public void twentymult ()
{

}

/// <summary>
/// A run of N adds 2 × (N − 1) on top of the 2 from OnTriggerExit: the third make scores 6 in
/// total, the fourth 8.
/// </summary>
public void multiplierafter3 ()
{
multipliertext.guiText.text = collisioncountsingle +"X";
multipliertext2.guiText.text = collisioncountsingle +"X";

audio.PlayOneShot( firesound, PlayerPrefs.GetFloat("Sfx"));
StartCoroutine("FireLightfunc");

if(flamebool == true)
    {
    fire.transform.position = firelocation.position;
    fire.particleSystem.Clear();
    fire.particleSystem.Play();
    }
    
    if( flamebool == false)
    {
    fire2.transform.position = firelocation.position;
    fire2.particleSystem.Clear();
    fire2.particleSystem.Play();
    }

if ( collisioncountsingle == 10 )
{
googlescript.SendMessage("tenmult");
print("tenmultsuccess");
}

if ( collisioncountsingle == 20 )
{
googlescript.SendMessage("twentymult");
print("twentymultsuccess");

}
		
    		Color firecolor = fireconstant.particleSystem.startColor;
    		firecolor.a = 1;
    		fireconstant.particleSystem.startColor = firecolor;
    		
    		fireconstant.audio.volume = .5f * PlayerPrefs.GetFloat("Sfx");

		collisioncount = 2 * ( (collisioncountsingle) - 1) + collisioncount ; 
		
gamescorered.text = collisioncount.ToString();
}


public void buzzer ()
{
audio.PlayOneShot( airhorn, PlayerPrefs.GetFloat("Sfx"));
}	

public  void Main (){
// Schedules the air horn 0.01 s before gamelength seconds have passed.
Invoke("buzzer", gamelength - .01f);

}	

}
