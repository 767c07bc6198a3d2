using UnityEngine;

public class camrotate : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns 10 degrees per second about its own up axis.
		transform.Rotate(Vector3.up *Time.deltaTime*10);
	}
}
