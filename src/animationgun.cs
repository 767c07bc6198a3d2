using UnityEngine;

public class animationgun : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	// Clearing the shared flag makes Reload start once per set.
	if(MSPFps.isfires)
		{
			animation.Play("Reload");
			MSPFps.isfires = false;
		}
	
	}
}
