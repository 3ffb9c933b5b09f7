/*
 * Holds three animal clips. Start clears the flags and plays the source's current clip, and
 * AnimalSounds swaps the clip by priority, Attack then Run then Walk, without calling Play.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public bool Attack;
	public bool Run;
	public bool Walk;

	public AudioSource Audio;

	public AudioClip WalkSound;
	public AudioClip RunSound;
	public AudioClip AttackSound;

	void Start () 
	{
		Attack = false;
		Run = false;
		Walk = false;

		Audio.Play ();
	}

	void Update () 
	{
		
	}

	public void AnimalSounds()
	{
		if (Attack) 
		{
			Audio.clip = AttackSound;
		} 
		else if (Run) 
		{
			Audio.clip = RunSound;
		} 
		else if (Walk) 
		{
			Audio.clip = WalkSound;
		}
	}
}
