using UnityEngine;

/// <summary>
/// Walks its object from waypoint to waypoint at speed, facing the way it goes, round and round.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
	public Vector3[] waypoints;
	public float speed=2.0f;
	int current=0;

	void Update () {
		Vector3 target=waypoints[current];
		transform.position=Vector3.MoveTowards(transform.position, target, speed*Time.deltaTime);
		// On arrival the next waypoint is taken, after the last one the first again.
		if(Vector3.Distance(transform.position, target)<0.01f)
			current=(current+1)%waypoints.Length;
		else
			transform.rotation=Quaternion.LookRotation(target-transform.position);
	}
}
