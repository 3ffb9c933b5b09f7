/*
 * Wanders and chases like the other hunted animals, driven by the shared GameManager.OneDeath flag
 * that each Start clears and each death sets. It adds a body-hit counter and a kill camera. When
 * HitBody is 5 or more, Update calls BodyDeath. Either death starts DeathCam, scores the kill,
 * spawns text and blood copies, disables this AI and its colliders, and destroys the object after
 * 5 seconds.
 */
using UnityEngine;
using System.Collections;

public class AttackingBeastAI : MonoBehaviour {

	public GameObject[] WayPoints;


	public NavMeshAgent agent;

	public Animation Anim;

	public AudioSource Audio;
	public AudioClip DeathSound;
	public AudioClip RunSound;
	public AudioClip AttackSound;
	public AudioClip IdleSound;

	public int index;
	/// <summary>
	/// A value of 5 or more makes the next Update call BodyDeath.
	/// </summary>
	public int HitBody;
	public float AnimTime;

	public float PlayerDistance;

	public TextMesh ShotText;
	public TextMesh ScoreText;

	public GameObject MainCam;
	public BoxCollider HeadCollider;
	public Camera AnimalCam;
	public GameObject BloodFX;

	private GameManager _GameManager;

	void Start () {

		MainCam = GameObject.FindWithTag ("MainCamera");

		_GameManager = GameObject.Find ("GameManager").GetComponent <GameManager> ();

		// Starts between 10 and 20, so each beast first walks to its random waypoint before the
		// timer logic takes over.
		AnimTime = Random.Range (10f, 20f);

		GameManager.OneDeath = false;

		WayPoints = new GameObject[20];

		for (int a = 0; a <  WayPoints.Length;a ++) 
		{
			WayPoints[a] = GameObject.Find ("W" + (a+1));
		}
		index = Random.Range (0, WayPoints.Length);

	}

	void Update () {

		PlayerDistance = Vector3.Distance (transform.position , MainCam.transform.position);

		// && binds tighter than ||, so the beast wanders with no death and the camera beyond 30
		// units, or whenever the player is dead, and otherwise chases.
		if (GameManager.OneDeath == false && PlayerDistance > 30 || GameManager.PlayerDeath == true) 
		{
			
				if (Vector3.Distance (transform.position, WayPoints [index].transform.position) > 5 && AnimTime > 10) {
					agent.SetDestination (WayPoints [index].transform.position);
					walk ();
					AnimTime = AnimTime + Time.deltaTime * 0.5f;

				} else if (Vector3.Distance (transform.position, WayPoints [index].transform.position) < 5 && AnimTime > 10) {
					agent.SetDestination (transform.position);
					AnimTime = AnimTime - Time.deltaTime;
					Idle1 ();
				} else if (Vector3.Distance (transform.position, WayPoints [index].transform.position) < 5 && AnimTime < 10) {

					AnimTime = AnimTime + Time.deltaTime * 0.5f;

					index = Random.Range (0, WayPoints.Length);
					walk ();
					agent.SetDestination (WayPoints [index].transform.position);
				} else if (Vector3.Distance (transform.position, WayPoints [index].transform.position) > 5 && AnimTime < 10) {
					AnimTime = AnimTime + Time.deltaTime * 0.5f;

					index = Random.Range (0, WayPoints.Length);
					walk ();
					agent.SetDestination (WayPoints [index].transform.position);
				}


			

		} 
		else if (GameManager.OneDeath == true || PlayerDistance < 30) 
		{
			if (GameManager.PlayerDeath == false) 
			{
				if (Vector3.Distance (transform.position, MainCam.transform.position) > 10) {
					agent.SetDestination (MainCam.transform.position);
					Run ();
				} else if (Vector3.Distance (transform.position, MainCam.transform.position) <= 10) {


					agent.SetDestination (MainCam.transform.position); 
					Attack ();
				}
			}
		}


		// Checked after movement on every enabled frame. BodyDeath disables this component, so
		// Update and this check stop and the death runs once.
		if (HitBody >= 5) 
		{
			BodyDeath ();
		}
	}

	public void Idle1()
	{
		Anim.Play ("Idle1");
		agent.speed = 0;

		Audio.clip = IdleSound;
		if (!Audio.isPlaying) {
			Audio.Play ();
		}

	}

	public void Idle2()
	{
		Anim.Play ("Idle2");
		agent.speed = 0;

		Audio.clip = IdleSound;
		if (!Audio.isPlaying) {
			Audio.Play ();
		}

	}

	public void walk()
	{
		Anim.Play ("Walk");
		agent.speed = 2f;


		Audio.clip = null;
		if (!Audio.isPlaying) {
			Audio.Play ();
		}

	}

	public void Run()
	{
		Anim.Play ("Run");
		Anim ["Run"].speed = 1.5f;
		agent.speed = 6f;


		Audio.clip = RunSound;
		if (!Audio.isPlaying) {
			Audio.Play ();
		}
	}

	public void Attack()
	{
		Audio.clip = AttackSound;
		if (!Audio.isPlaying) {
			Audio.Play ();
		}

		Anim.Play ("Attack");
		agent.speed = 0;
		transform.LookAt (MainCam.transform.position);

		// Called on every frame within 10 units, so at 60 frames the player takes 0.4 sixty times,
		// 24 in total.
		if (_GameManager.HealthSlider.value > 0) {
			_GameManager._FPSPlayer.ApplyDamage (0.4f);
		}
	}


	public void BodyDeath()
	{
		// Started first so the kill camera turns on at once. Coroutines keep running on a disabled
		// component, so AnimalCam still turns off at 4 seconds, one second before Destroy removes
		// the object.
		StartCoroutine ("DeathCam");

		Audio.clip = null;

		GameManager.OneDeath = true;
		GameManager.AnimalKilled ++;
		GameManager.BodyShots++;

		Anim.Play ("Death");

		ShotText.color = Color.yellow;
		ShotText.text = "BODY SHOT";

		// The edited ShotText and ScoreText are copied at the animal, facing the camera's
		// rotation, so each copy keeps the new colour and text.
		Instantiate (ShotText, transform.position, MainCam.transform.rotation);
		Instantiate (BloodFX, transform.position, transform.rotation);

		ScoreText.color = Color.white;
		ScoreText.text = "+20";

		Instantiate (ScoreText, transform.position, MainCam.transform.rotation);


		_GameManager.AddSccore (20);

		agent.speed = 0;

		GetComponent <Rigidbody>().isKinematic = true;
		Audio.PlayOneShot (DeathSound, 1);

		// Disabling this component stops Update and the HitBody check, and turning off both
		// colliders stops further hits before the delayed Destroy.
		GetComponent <AttackingBeastAI>().enabled = false;
		GetComponent <BoxCollider>().enabled = false;
		HeadCollider.enabled = false;

		Destroy (gameObject, 5f);



	}


	public void HedDeath()
	{
		StartCoroutine ("DeathCam");

		Audio.clip = null;

		GameManager.OneDeath = true;
		GameManager.AnimalKilled ++;
		GameManager.HeadShots ++;

		Anim.Play ("Death");

		ShotText.color = Color.red;
		ShotText.text = "Head SHOT";

		Instantiate (ShotText, transform.position, MainCam.transform.rotation);
		Instantiate (BloodFX, transform.position, transform.rotation);


		ScoreText.color = Color.green;
		ScoreText.text = "+40";

		Instantiate (ScoreText, transform.position, MainCam.transform.rotation);


		_GameManager.AddSccore (40);

		agent.speed = 0;
		GetComponent <Rigidbody>().isKinematic = true;
		Audio.PlayOneShot (DeathSound, 1);

		GetComponent <AttackingBeastAI>().enabled = false;
		GetComponent <BoxCollider>().enabled = false;
		HeadCollider.enabled = false;
		Destroy (gameObject, 5f);
	}

	IEnumerator DeathCam()
	{
		AnimalCam.enabled = true;

		// WaitForSeconds counts scaled game time, so pausing the time scale keeps AnimalCam on
		// longer.
		yield return new WaitForSeconds (4);

		AnimalCam.enabled = false;
	}
}
