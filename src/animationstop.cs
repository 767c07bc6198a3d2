using UnityEngine;
using System.Collections;

public class animationstop : MonoBehaviour {

	public GameObject man;
	
	// Use this for initialization
	void Start () 
	{	
		StartCoroutine(waits());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	}

	/// <summary>
	/// Mounts first, then switches to the shooting idle after one second.
	/// </summary>
	IEnumerator waits()
	{
		animation.Play("archerHorseGetOn");
		yield return new WaitForSeconds(1);
	
		animation.Play("idleHorseBowShoot");
	}
}
