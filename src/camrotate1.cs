using UnityEngine;

public class camrotate1 : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Same rate as camrotate, turning the opposite way.
		transform.Rotate(Vector3.down*Time.deltaTime*10);
	}
}
