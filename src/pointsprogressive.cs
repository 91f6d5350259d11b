/*
 * Runs a four-round progressive mode with the same scoring as the timed mode: each trigger exit
 * adds two points and lengthens the run, and runs of three or more get a bonus and fire effects
 * from multiplierafter3. currentlevel serves both as the round counter and as the backboard's
 * sideways speed. It rises by 0.5 after each round, once time is out and all four balls are back.
 * Between rounds progressive() freezes time and shows the start text. When currentlevel reaches 2
 * the game ends and mainmenu shows the summary, while OnLevelWasLoaded keeps the ScoreProgressive
 * record.
 */
using UnityEngine;
using System.Collections;

public class pointsprogressive : MonoBehaviour
{
public GameObject startgametxt;
public GameObject startgametxt2;

	public  int collisioncount;
	
	private  bool achievementbool200;
private  bool achievementbool400;
private  bool achievementbool600;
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
	public AudioClip chainswish;
	public AudioClip music;
	public AudioClip fireloop;
	public  int multiplierscore;
	public   bool beepbool;

	public   bool hornbool;
	
	

	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public  Color color;
	public int containercount;
	public int multcount;
	
	public static  int gamelength;
	public int  multipliercontainer;
	public  InteractiveCloth netclth;
	
	
	
	
	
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
	public bool waitbool;

public GameObject startlevel2;
public GameObject backboard;
public bool goright;
public bool goleft;
/// <summary>
/// Round stage, and backboard speed in local x units per fixed step: 0, 0.5, 1 and 1.5 for the four
/// rounds, while 2 ends the game.
/// </summary>
public float currentlevel;
/// <summary>
/// Set once currentlevel reaches 2. Together with ballreturn it stops the backboard and triggers
/// the end summary.
/// </summary>
public bool progressiongameover;
	public GUIText finaltxt;
	public GameObject finishedlevel;

public bool ballreturn;
	
	
	public    int maxmultiplier;
    public float shotsmade;
    public float fgpercentage;
    public GUIText fgpercentagetext;
    public GUIText maxmultipliertext;
public GameObject googlescript;

	public bool flamebool;
	
		public static bool shakeboolprog;
	
	public void Awake ()
	{

Application.targetFrameRate = 60;
progressiongameover= false;
goright = true;
fireconstant.audio.volume = 0;
startlevel2.SetActive(false);
		color = Color.white;
		stopcounting = false;
		timeleft = gamelength;
		Color firecolor = fireconstant.particleSystem.startColor;
		firecolor.a = 0;
		fireconstant.particleSystem.startColor = firecolor;
		finishedlevel.SetActive(false);
		currentlevel = 0;
		multipliercontainer = 0;
		collisioncountsingle = 0;
		collisioncount = 0;
		fireconstant.particleSystem.playbackSpeed = 2.2f;
		endgamecollider.SetActive(false);
		
		maxmultipliertext.fontSize = 40;
		fgpercentagetext.fontSize = 40;
		
	}
	
	

	public void  FixedUpdate (){
	
multipliercontainer = mulipliercheckprogressive.shot;
// A shot count from mulipliercheckprogressive above the run length ends the run, clears the labels
// and fades the constant fire.
if (multipliercontainer > collisioncountsingle) {
		multipliertext.guiText.text = "";
		multipliertext2.guiText.text = "";
		multipliercontainer = 0;
		collisioncountsingle = 0;
		StartCoroutine("FadeFire");
		}


		if (multipliercontainer == collisioncountsingle + 1) 
		{
		multipliercontainer = collisioncountsingle;
		}
		
		ballsout();
		ballsback();
		
if ( stopcounting == false && Time.timeScale == 1)
			{
    timeleft -= Time.deltaTime;
			}
			
			gamescorered.text = collisioncount.ToString();
			
    gametimered.text = timeleft.ToString("f1");
// Here counting stops as soon as time runs out; progressive() then waits for ballreturn before it
// moves on.
if ( timeleft <=0 )
{
stopcounting = true;
}			


if ( multipliercontainer < collisioncountsingle)
{
multipliercontainer = collisioncountsingle;
}

// The backboard moves while the game is on or a ball is still out, and only while time runs.
// goright subtracts speed until x reaches -690, then goleft adds it until -560, so the board
// swings between those bounds. In round one the speed is 0, so it stays still.
if( progressiongameover  == false || ballreturn == false)
{
if ( Time.timeScale > 0 )
{
 	if( backboard.transform.localPosition.x <= -690)
 	{
 	goleft = true;
 	goright = false;
 	}

	if( backboard.transform.localPosition.x >= -560)
	{
	goleft = false;
 	goright = true;
	}

	if( goright == true )
 {	 	
Vector3 p = backboard.transform.localPosition;
p.x -= currentlevel;
backboard.transform.localPosition = p;
}
if( goleft == true )
 {	
Vector3 q = backboard.transform.localPosition;
q.x += currentlevel;
backboard.transform.localPosition = q;
}
}      	 
 }   		
 	 
 	 
		
		progressive();
		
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
		 if (timeleft <=0 )
{
timeleft = 0;
endgamecollider.SetActive(true);
}
	}
	
	/// <summary>
	/// Makes score even after the clock stops, since stopcounting is not checked here.
	/// </summary>
	public void  OnTriggerExit ( Collider coll   )
	 {
		if ( flamebool == true )
		{
		flamebool = false;
		}
		else
		{
		flamebool = true;
		}
		
		if ( coll)
		{
		collisioncountsingle += 1;
		collisioncount += 2;
        
        if ( collisioncountsingle >= 3 )
        {
        
        StartCoroutine( "multiplierafter3" );
        
        }
        shotsmade += 1;
         if(collisioncountsingle > maxmultiplier)
        {
        maxmultiplier = collisioncountsingle;
        }
        
        // shakeboolprog is true only on exactly the third make of a run.
        if( collisioncountsingle == 3)
        {
        shakeboolprog = true;
        
        }
        else
        {
        shakeboolprog = false;
        }
		}
		
		if (coll)
        {
        // Style 0 plays the net swish, 1 the chain swish, and any other value plays nothing.
        if(PlayerPrefs.GetInt("Style") == 0)
		{
		audio.PlayOneShot( netswish , PlayerPrefs.GetFloat("Sfx"));
		}
		if(PlayerPrefs.GetInt("Style") == 1)
		{
		audio.PlayOneShot( chainswish , PlayerPrefs.GetFloat("Sfx"));
		}
		}
		
		}
	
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
    	    /// Removes the constant fire's alpha at 20 per second, about three frames at 60 fps,
    	    /// and lowers its volume at the same time.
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
    	
    	
    	
    	
    	/// <summary>
    	/// Advances the rounds. When round one ends with the balls back, currentlevel becomes 0.5,
    	/// the clock resets to 30, time freezes and the start text appears; the same happens at 1
    	/// and 1.5. After the 1.5 round it becomes 2 and no reset follows. On the next step
    	/// progressiongameover is set, and once the balls are back time resumes and mainmenu runs.
    	/// </summary>
    	public void progressive()
    	{
    	
    	if ( currentlevel == 2 )
    	{
    	progressiongameover = true;
        }
        
        if ( progressiongameover == true )
        {
        if( timeleft <= 0 )
 {
 endgamecollider.SetActive(true);
 }
        }

        if ( progressiongameover == true && ballreturn == true )
        {
        stopcounting = true;
        startlevel2.SetActive(false);
        Time.timeScale = 1;
        mainmenu();
        
        }
    
    
    
        if( stopcounting == true && progressiongameover == false && ballreturn == true)
        {
        currentlevel += .5f;
        // Invoke runs on scaled time, so the horn sounds 29.9 s into the final 30 s round once
        // play resumes.
        if( currentlevel == 1.5f)
        {
        Invoke("buzzer", 29.9f);
        }
        
    if( progressiongameover == false )
 {
 if( currentlevel <= 1.5f )
     {
     if( ballreturn == true)
     {
        endgamecollider.SetActive(false);
    	stopcounting = false;
        startgametxt.SetActive(true);
    	startgametxt2.SetActive(true);
    	stargamecountdown.countdown = 350;
    	stargamecountdown.timescalebool = false;
        // With a time scale of 0 no fixed steps run, so this component stays idle until the time
        // scale is raised again.
        Time.timeScale = 0;
        netclth.density = .745f;
        timeleft = 30;
     }
 
 }
 }
    	
    	}
    	
    	}
    	
    	public void mainmenu()
    	   {
    	   if(shotsmade > 0)
    {
    // Makes divided by the shot count from mulipliercheckprogressive, times 100; e.g. 9 of 12
    // shows "FG % = 75.0%".
    fgpercentage = (shotsmade / mulipliercheckprogressive.numberofshots) * 100;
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
    	 /// On scene 2 it shows the ScoreProgressive record with the label "P" and then checks
    	 /// every frame. Once the game is over and the balls are back, it reports when Difficulty
    	 /// is 5 and saves the score if it is higher. Other scenes end the coroutine at once.
    	 /// </summary>
    	 public IEnumerator OnLevelWasLoaded( int level )
	{
		if ( level == 2)
					{
					gamehscore.text = PlayerPrefs.GetInt("ScoreProgressive").ToString("f0");
					gamelvl.text = "P";
					}
					
		
		
		while( level == 2)
		{
		if( progressiongameover == true )
					{
						if( ballreturn == true )
							{
					if(PlayerPrefs.GetFloat("Difficulty") == 5.0f)
					{
	    				googlescript.SendMessage("reportscoreprogressive");
	    			}
							if(collisioncount > PlayerPrefs.GetInt("ScoreProgressive"))
							{
			    		    PlayerPrefs.SetInt("ScoreProgressive",collisioncount);
			    		    gamehscore.text = PlayerPrefs.GetInt("ScoreProgressive").ToString("f0");
							}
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
/// <summary>
/// A ball at exactly z 455 matches neither this test nor ballsout, so ballreturn keeps its last
/// value.
/// </summary>
public void ballsback()
{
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
	
/// <summary>
/// Waits one fixed step first, so the run length is read after that step. The bonus is 2 × (N − 1):
/// a third make totals 6 points, a fourth 8.
/// </summary>
public IEnumerator multiplierafter3 ()
{
yield return new WaitForFixedUpdate();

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

}	

}
