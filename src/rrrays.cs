using UnityEngine;

public class rrrays : MonoBehaviour
{
	public Rigidbody rb;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetButton("Fire1"))
			rb.AddForce(transform.up*100);
	
	}


	void OnTriggerEnter(Collider col)
	{
		// Any trigger contact destroys this object after 0.5 s.
		Destroy(gameObject,0.5f);
	}
}
