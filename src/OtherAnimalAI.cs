/*
 * Moves a harmless animal over the NavMesh between seven waypoints, walking and idling on an
 * AnimTime budget, and takes ten points from the player when BodyDeath is called. Start finds the
 * camera, the GameManager and the waypoints P1 to P7. Update picks one of four branches from the
 * waypoint distance and AnimTime, and BodyDeath sets Death to stop them.
 */
using UnityEngine;

public class OtherAnimalAI : MonoBehaviour
{


  public UnityEngine.NavMeshAgent agent;
    public UnityEngine.Animation Anim;
    public AudioSource Audio;
    public AudioClip DeathSound;
    public GameObject[] WayPoints;
    public int index;
    public float AnimTime;
    public TextMesh ShotText;
    public TextMesh ScoreText;
    public GameObject MainCam;
    private GameManager _GameManager;
    public GameObject BloodFX;
    public bool Death;

    // Use this for initialization
    void Start()
    {
        Death = false;
       
        MainCam = GameObject.FindWithTag("MainCamera");
        _GameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // A value in [10, 20] starts the animal in the walk-or-idle phase.
        AnimTime = Random.Range(10f, 20f);
            

        WayPoints = new GameObject[7];
        for (int i = 0; i < WayPoints.Length; i++)
        {
          WayPoints[i] = GameObject.Find("P" + (i + 1));
        }
        // Integer Random.Range excludes the upper bound, so index is 0 to 6.
        index = Random.Range(0, WayPoints.Length);

     
    }

    // Update is called once per frame
    void Update()
    {
        if (Death == false)
        {



            // Walking adds 0.5 per second to AnimTime and idling within 5 units subtracts 1 per
            // second, so a 6 s walk buys 3 s of idle: arriving at 13, the animal idles about 3 s
            // before AnimTime dips below 10. A distance of exactly 5 or an AnimTime of exactly 10
            // matches no branch.
            if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 5 && AnimTime > 10)
            {
                agent.SetDestination(WayPoints[index].transform.position);
                walk();
                AnimTime += Time.deltaTime * 0.5f;
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 5 && AnimTime > 10)
            {
                agent.SetDestination(transform.position);
                AnimTime -= Time.deltaTime;
                Idle1();
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 5 && AnimTime < 10)
            {
                AnimTime += Time.deltaTime * 0.5f;
                index = Random.Range(0, WayPoints.Length);
                walk();
                agent.SetDestination(WayPoints[index].transform.position);
            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 5 && AnimTime < 10)
            {
                AnimTime += Time.deltaTime * 0.5f;
                // Under 10, this branch re-rolls the waypoint every frame until the slow half-rate
                // increase lifts AnimTime past 10.
                index = Random.Range(0, WayPoints.Length);
                walk();
                agent.SetDestination(WayPoints[index].transform.position);
            }

        }
    }

    public void Idle1()
    {

        Anim.Play("Idle1");
        agent.speed = 0;
    }
    public void Idle2()
    {
        Anim.Play("Idle2");
        agent.speed = 0;
    }

    public void walk()
    {
        Anim.Play("Walk");
        agent.speed = 2;
    }

    public void Run()
    {
        Anim.Play("Run");
        Anim["Run"].speed = 1.5F;
        agent.speed = 6;
    }

    public void BodyDeath()
    {
        Death = true;

        Anim.Play("Death");
        ShotText.color = Color.red;
        ShotText.text = "Ooop! YOU HAVE NOT KILLED THE SELECTED ANIMAL ";
        // ShotText and ScoreText are edited before Instantiate so the spawned copies carry the red
        // text, and the camera's rotation turns them toward the view.
        Instantiate(ShotText, transform.position, MainCam.transform.rotation);
        Instantiate(BloodFX, transform.position, transform.rotation);
        ScoreText.color = Color.red;
        ScoreText.text = "-10";
        Instantiate(ScoreText, transform.position, MainCam.transform.rotation);
        _GameManager.AddSccore(-10);

        agent.speed = 0;
        GetComponent<Rigidbody>().isKinematic = true;
        Audio.PlayOneShot(DeathSound, 1f);
        GetComponent<BoxCollider>().enabled = false;
        // Disabling the collider and this script ends further hits and Update calls; the object
        // itself stays in the scene.
        GetComponent<OtherAnimalAI>().enabled = false;
    }









}
