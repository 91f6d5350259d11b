/*
 * Freezes time on load; a click on the attached GUI text runs OnMouseUp as a coroutine that
 * restores play.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PauseGame : MonoBehaviour
{
	public GameObject startgamestuff;

	public InteractiveCloth net;

	public virtual void Awake()
	{
		Time.timeScale = 0;
	}

	public virtual void OnMouseDown()
	{
		this.guiText.material.color = Color.green;
	}

	public virtual IEnumerator OnMouseUp()
	{
		// WaitForEndOfFrame ignores timeScale, so this wait finishes even while the game is frozen
		// at zero.
		yield return new WaitForEndOfFrame();
		Time.timeScale = 1;
		points2.gamelength = 60;
		this.guiText.material.color = Color.white;
		startgamestuff.SetActive(false);
		net.density = 0.74f;
	}

}
