// Stand-in for the analytics services: GoogleAnalytics writes each screen name to the log instead
// of sending it; Firebase.Analytics is only imported by the scripts, so it is an empty namespace.
using UnityEngine;

public class GoogleAnalytics : Object
{
	public static GoogleAnalytics instance = new GoogleAnalytics ();

	public void LogScreen (string title) {
		Debug.Log ("Analytics screen: " + title);
	}
}

namespace Firebase.Analytics { }
