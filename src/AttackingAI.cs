/*
 * Moves one hunted animal with a NavMeshAgent: it wanders between random waypoints W1 to W20, then
 * runs at the camera and attacks once it is within 30 units or an animal has died. The static
 * GameManager.OneDeath flag ties all such animals together, since each Start clears it and each
 * death sets it, sending every living one into the chase. BodyDeath and HedDeath score the kill,
 * spawn text and blood copies, disable this AI and its colliders, and destroy the object after 5
 * seconds.
 */
using UnityEngine;

public class AttackingAI : MonoBehaviour {

	public GameObject[] WayPoints;


	public NavMeshAgent agent;

	public Animation Anim;

	public AudioSource Audio;
	public AudioClip DeathSound;
	public AudioClip RunSound;
	public AudioClip Attacksound;
	public AudioClip IdleSound;

	public int index;
	public float AnimTime;

	public float PlayerDistance;

	public TextMesh ShotText;
	public TextMesh ScoreText;

	public GameObject MainCam;
	public BoxCollider HeadCollider;

	public GameObject BloodFX;

	private GameManager _GameManager;

	void Start () {

		MainCam = GameObject.FindWithTag ("MainCamera");

		_GameManager = GameObject.Find ("GameManager").GetComponent <GameManager> ();

		// AnimTime is a wander timer: above 10 the animal walks or idles at its waypoint, and
		// below 10 it draws a new waypoint.
		AnimTime = Random.Range (10f, 20f);

		GameManager.OneDeath = false;

		// Twenty slots are filled by the scene names W1 to W20, and a missing name leaves null in
		// its slot. Random.Range with ints excludes the upper bound, so index runs from 0 to 19.
		WayPoints = new GameObject[20];

		for (int a = 0; a <  WayPoints.Length;a ++) 
		{
			WayPoints[a] = GameObject.Find ("W" + (a+1));
		}
		index = Random.Range (0, WayPoints.Length);

	}

	void Update () {

		PlayerDistance = Vector3.Distance (transform.position , MainCam.transform.position);

		// && binds tighter than ||, so the animal wanders when there is no death and the camera is
		// beyond 30 units, or whenever the player is dead. With no death and a distance of exactly
		// 30, neither branch runs.
		if (GameManager.OneDeath == false && PlayerDistance > 30 || GameManager.PlayerDeath == true) 
		{

			// Worked cycle: arriving with AnimTime 14, the animal idles while the timer falls 1
			// per second, dropping below 10 after about 4 seconds. A new waypoint is then drawn
			// every frame while the timer rises 0.5 per second, and the last draw before it passes
			// 10 is the one walked to.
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


		if (!Audio.isPlaying) {
			Audio.clip = IdleSound;
			Audio.Play ();
		}

	}

	public void walk()
	{
		Anim.Play ("Walk");
		agent.speed = 2f;


		if (!Audio.isPlaying) {
			Audio.clip = null;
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
		Audio.clip = Attacksound;
		if (!Audio.isPlaying) {
			Audio.Play ();
		}

		Anim.Play ("Attack");
		agent.speed = 0;
		transform.LookAt (MainCam.transform.position);

		// Runs every frame while the animal is within 10 units, so damage accumulates per frame:
		// 60 frames apply 0.4 sixty times, 24 in total.
		if (_GameManager.HealthSlider.value > 0) {
			_GameManager._FPSPlayer.ApplyDamage (0.4f);
		}
	}


	public void BodyDeath()
	{
		Audio.clip = null;
		GameManager.OneDeath = true;
		GameManager.AnimalKilled ++;
		GameManager.BodyShots++;

		Anim.Play ("Death");

		ShotText.color = Color.yellow;
		ShotText.text = "BODY SHOT";

		// ShotText and ScoreText are edited and then copied, so each spawned copy carries the new
		// colour and text. The copies appear at the animal, turned to the camera's rotation.
		Instantiate (ShotText, transform.position, MainCam.transform.rotation);
		Instantiate (BloodFX, transform.position, transform.rotation);

		ScoreText.color = Color.white;
		ScoreText.text = "+20";

		Instantiate (ScoreText, transform.position, MainCam.transform.rotation);


		_GameManager.AddSccore (20);

		agent.speed = 0;
		GetComponent <Rigidbody>().isKinematic = true;
		Audio.PlayOneShot (DeathSound, 1);
		// Disabling this component stops Update, so a dead animal neither moves nor attacks.
		// Turning off both colliders stops further hits during the 5 seconds before Destroy.
		GetComponent <AttackingAI>().enabled = false;
		GetComponent <BoxCollider>().enabled = false;
		HeadCollider.enabled = false;
		Destroy (gameObject, 5);
	}


	public void HedDeath()
	{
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
		GetComponent <AttackingAI>().enabled = false;
		GetComponent <BoxCollider>().enabled = false;
		HeadCollider.enabled = false;
		Destroy (gameObject, 5);
	}
}
