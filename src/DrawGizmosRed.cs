/*
 * Marks this object in the editor with a red gizmo sphere of radius 1.
 */
using UnityEngine;

public class DrawGizmosRed : MonoBehaviour {


	void Start () {
	
	}

	void Update () {
	
	}


	public void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawSphere (transform.position, 1);
	}
}
