using UnityEngine;

/// <summary>
/// Rises 100 units per second by default, twice ScoreText's 50. It is removed once timer exceeds 2
/// s.
/// </summary>
public class TextScript : MonoBehaviour {
    public float timer;
    public float textspeed = 100;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        ScoretextDeviate();
    }

    void ScoretextDeviate()
    {
        timer += Time.deltaTime;
        transform.Translate(0, textspeed * Time.deltaTime, 0);
        GetComponent<TextMesh>().fontSize += 3;
        if (timer > 2)
            Destroy(gameObject);

    }
}
