/*
 * Runs a pre-game countdown with time frozen. Awake sets timeScale to 0, resets the static game
 * lengths and timers in points2 and pointsprogressive, and sets countdown to 350. Update subtracts
 * 2 each frame and shows countdown / 100 on both labels. At 100 or below, timescalestart shows
 * "GO" and starts StartGame, which resumes time and hides the labels a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class stargamecountdown : MonoBehaviour {
	public GameObject startgametxt;
	public GameObject startgametxt2;
	[NonSerialized]
	public static bool timescalebool;
	[NonSerialized]
	public static int countdown;
	[NonSerialized]
	public static int countdown2;
	public InteractiveCloth net;
	public virtual void  Awake() {
		startgametxt.SetActive(true);
		startgametxt2.SetActive(true);
		Time.timeScale = 0;
		points2.gamelength = 60;
		pointsprogressive.gamelength = 30;
		points2.timeleft = 60;
		pointsprogressive.timeleft = 30;
		countdown = 350;
		timescalebool = false;
	}

	public virtual void  Update() {
		if (!timescalebool) {
			// Counted in frames rather than time, so it advances even with timeScale at 0. Integer
			// division shows 3, then 2, then 1, and going from 350 to 100 takes 125 frames.
			countdown -= 2;
			countdown2 = countdown / 100;
			net.density = 0.8f;
		}
		// Keeps both timers pinned at full length for as long as time is frozen.
		if (Time.timeScale == 0) {
			points2.gamelength = 60;
			pointsprogressive.gamelength = 30;
			points2.timeleft = 60;
			pointsprogressive.timeleft = 30;
		}
		startgametxt.guiText.text = countdown2.ToString("f0");
		startgametxt2.guiText.text = countdown2.ToString("f0");
		if (countdown <= 100) {
			StartCoroutine("timescalestart");
		}
	}

	public virtual void  timescalestart() {
		// The flag set just below blocks both the countdown and any second start until StartGame
		// clears it.
		if (!timescalebool) {
			StartCoroutine("StartGame");
		}
		timescalebool = true;
		startgametxt.guiText.text = "GO";
		startgametxt2.guiText.text = "GO";
	}

	public virtual IEnumerator StartGame() {
		Time.timeScale = 1;
		net.density = 0.74f;
		// WaitForSeconds uses scaled time, so this wait only runs because timeScale was set to 1
		// first.
		yield return new WaitForSeconds(1);
		timescalebool = false;
		startgametxt.SetActive(false);
		startgametxt2.SetActive(false);
	}

	public virtual void  Main() {
	}
}
