/*
 * Plays six legacy animation clips once, in a fixed order, starting from Start; each holds two
 * seconds except swordStance, which holds three, and the last clip is left playing.
 */
using UnityEngine;
using System.Collections;

public class anim : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(waits());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	IEnumerator waits()
	{
		animation.Play("idle");
		yield return new WaitForSeconds(2);
		animation.Play("run");
		yield return new WaitForSeconds(2);
		animation.Play("swordStance");
		yield return new WaitForSeconds(3);
		animation.Play("shoot");
		yield return new WaitForSeconds(2);
		animation.Play("swordStrike1");
		yield return new WaitForSeconds(2);
		animation.Play("swordStrike2");
		yield return new WaitForSeconds(2);
	}
}
