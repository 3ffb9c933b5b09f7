using UnityEngine;

/// <summary>
/// Rises textspeed units per second. The font grows 3 per frame, about 360 over 2 s at 60 fps.
/// </summary>
public class ScoreText : MonoBehaviour 
{
    public float timer;
    public float textspeed=50;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        ScoretextDeviate();
	}

    void ScoretextDeviate()
    {
        timer += Time.deltaTime;
        transform.Translate(0, textspeed * Time.deltaTime, 0);
        GetComponent<TextMesh>().fontSize += 3;
        if(timer > 2)
            Destroy(gameObject);

    }

}
