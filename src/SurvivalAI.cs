/*
 * Runs a huntable animal that wanders the NavMesh between twenty waypoints, or runs between them
 * once the player is near or any animal has been killed, and awards points on a body or head kill.
 * Start finds the camera, the GameManager and the waypoints W1 to W20. Each Update measures the
 * distance to the camera, then uses the same AnimTime walk-and-idle cycle at either walking or
 * running speed. The static GameManager.OneDeath flag links all instances: a kill sets it, and
 * every Start clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SurvivalAI : MonoBehaviour
{
    public UnityEngine.NavMeshAgent agent;
    public UnityEngine.Animation Anim;
    public  AudioSource Audio;
    public AudioClip DeathSound;
    public  AudioClip RunSound;
    public AudioClip IdleSound;
    public GameObject[] WayPoints;
    public int index;
    public float AnimTime;
    public float PlayerDistance;
    public TextMesh ShotText;
    public TextMesh ScoreText;
    public GameObject MainCam;
    public BoxCollider HeadCollider;
    private GameManager _GameManager;
    public GameObject BloodFX;



    // Use this for initialization
    void Start()
    {
        _GameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        MainCam = GameObject.FindWithTag("MainCamera");

        AnimTime = Random.Range(10f, 20f);

        GameManager.OneDeath = false;

        // Waypoints are looked up by the names W1 to W20, and index falls in 0 to 19.
        WayPoints = new GameObject[20];
        for (int i = 0; i < WayPoints.Length; i++)
        {
            WayPoints[i] = GameObject.Find("W" + (i + 1));
        }
        index = Random.Range(0, WayPoints.Length);
              
    }

    // Update is called once per frame
    void Update()
    {
        // The main camera stands in for the player's position: under 40 units, the animal flees
        // even if nothing has been killed yet. At exactly 40 with OneDeath false, neither outer
        // branch runs.
        PlayerDistance = Vector3.Distance(transform.position, MainCam.transform.position);
        if (GameManager.OneDeath==false && PlayerDistance>40)
        {
            // Walking adds 0.5 per second to AnimTime and idling at a waypoint subtracts 1 per
            // second. Pairing <= with > covers every distance, but an AnimTime of exactly 10
            // matches no branch.
            if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 4 && AnimTime > 10)
            {


                agent.SetDestination(WayPoints[index].transform.position);
                walk();
                AnimTime += Time.deltaTime * 0.5f;
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) <= 4 && AnimTime > 10)
            {
                agent.SetDestination(transform.position);
                AnimTime -= Time.deltaTime;
                Idle1();
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) <= 4 && AnimTime < 10)
            {
                AnimTime += Time.deltaTime * 0.5f;
                index = Random.Range(0, WayPoints.Length);
                walk();
                agent.SetDestination(WayPoints[index].transform.position);
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 4 && AnimTime < 10)
            {
                AnimTime += Time.deltaTime * 0.5f;
                index = Random.Range(0, WayPoints.Length);
                
                walk();
                agent.SetDestination(WayPoints[index].transform.position);
            }
        }
        else if (GameManager.OneDeath == true || PlayerDistance<40)
        {
            // Fleeing reuses the waypoint cycle at Run speed, so the animal races between random
            // waypoints rather than directly away from the player.
            if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 4 && AnimTime > 10)
            {
                agent.SetDestination(WayPoints[index].transform.position);
                Run();
                AnimTime += Time.deltaTime * 0.5f;
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) <= 4 && AnimTime > 10)
            {
                // Unlike the wander branch, this calls no SetDestination; Idle1 zeroes the speed
                // and calls Stop to hold the agent.
                Idle1();

                AnimTime -= Time.deltaTime;
            }

            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) <= 4 && AnimTime < 10)
            {
                AnimTime += Time.deltaTime * 0.5f;
                index = Random.Range(0, WayPoints.Length);
                Run();
                agent.SetDestination(WayPoints[index].transform.position);
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 4 && AnimTime < 10)
            {
                AnimTime += Time.deltaTime * 0.5f;
                index = Random.Range(0, WayPoints.Length);
                Run();
                agent.SetDestination(WayPoints[index].transform.position);
            }
        }
    }


    public void Idle1()
    {
        Anim.Play("Idle1");
        agent.speed = 0;
        // Stop halts the agent on its path; walk and Run call Resume so a later SetDestination
        // moves it again.
        agent.Stop();
        
        // Idle and walk assign no clip while Run assigns RunSound; each calls Play only when the
        // source is not already playing.
        Audio.clip = null;
        if (!Audio.isPlaying)
        {
           
            Audio.Play();
        }
       
    }
    public void Idle2()
    {
        Anim.Play("Idle2");
        agent.speed = 0;
        agent.Stop();
        
        Audio.clip = null;
        if (!Audio.isPlaying)
        {
            Audio.Play();
        }
    }

    public void walk()
    {
        Anim.Play("Walk");
        agent.speed = 2;
        agent.Resume();
        
        Audio.clip = null;
        if (!Audio.isPlaying)
        {
            
            Audio.Play();
        }

    }

    public void Run()
    {
        Anim.Play("Run");
        // The Run animation plays at 1.5 times its rate while the agent moves at 8, four times
        // walk's speed of 2.
        Anim["Run"].speed = 1.5F;
        agent.speed = 8;
        agent.Resume();
        Audio.clip = RunSound;
        if (!Audio.isPlaying)
        {

            Audio.Play();
        }
        
    }

    public void BodyDeath()
    {
       
            // Setting OneDeath makes every other SurvivalAI flee on its next Update; the kill and
            // shot counters are static GameManager totals.
            GameManager.OneDeath = true;
            GameManager.AnimalKilled +=1;
            GameManager.BodyShots += 1;
            Anim.Play("Death");
            ShotText.color = Color.yellow;
            ShotText.text = "BODY SHOT";
            Instantiate(ShotText, transform.position, MainCam.transform.rotation);
            Instantiate(BloodFX, transform.position, transform.rotation);
            ScoreText.color = Color.white;
            ScoreText.text = "+10";
            Instantiate(ScoreText, transform.position,MainCam.transform.rotation);
            _GameManager.AddSccore(10);

            agent.speed = 0;
            agent.Stop();
            GetComponent<Rigidbody>().isKinematic = true;
            Audio.PlayOneShot(DeathSound, 1f);
            GetComponent<SurvivalAI>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            // Both the body BoxCollider and the separate HeadCollider are disabled, so the corpse
            // cannot register a second hit.
            HeadCollider.enabled = false;
            // The 5 s delay leaves the death animation and sound time to play before removal.
            Destroy(gameObject, 5f);
        
    }

    public void HedDeath()
    {
        GameManager.OneDeath = true;
        GameManager.AnimalKilled += 1;
        // Same sequence as BodyDeath, but it counts a head shot, shows red Head SHOT text, and
        // scores a green +20 instead of +10.
        GameManager.HeadShots += 1;
        
        Anim.Play("Death");
        ShotText.color = Color.red;

        ShotText.text = "Head SHOT";

        Instantiate(ShotText, transform.position, MainCam.transform.rotation);
        Instantiate(BloodFX, transform.position, transform.rotation);
       
        ScoreText.color = Color.green;
        ScoreText.text = "+20";
        Instantiate(ScoreText, transform.position, MainCam.transform.rotation);
        _GameManager.AddSccore(20);

        agent.speed = 0;
        agent.Stop();
        GetComponent<Rigidbody>().isKinematic = true;
        Audio.PlayOneShot(DeathSound, 1f);
        GetComponent<SurvivalAI>().enabled = false;
        GetComponent<BoxCollider>().enabled = false;
        HeadCollider.enabled = false;
        Destroy(gameObject, 5f);
    }
}
