/*
 * Marks this object in the editor with a yellow gizmo sphere of radius 1.
 */
using UnityEngine;

public class DrawGizmos : MonoBehaviour {


	void Start () {
	
	}

	void Update () {
	
	}


	public void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere (transform.position, 1);
	}
}
