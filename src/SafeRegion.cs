/*
 * Shows SafeRegionText while an object tagged Player is in collision contact with this object;
 * Start hides it, and collision exit hides it again.
 */
using UnityEngine;
using UnityEngine.UI;
public class SafeRegion : MonoBehaviour {
    public Text SafeRegionText;

	// Use this for initialization
	void Start () {
        SafeRegionText.enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            SafeRegionText.enabled = true;
        }
    }

    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            SafeRegionText.enabled = false;
        }
    }
}
