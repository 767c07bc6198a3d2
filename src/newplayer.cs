/*
 * Plays the jumpHorse clip on the animation component once at start.
 */
using UnityEngine;

public class newplayer : MonoBehaviour {


	void Start () {
		animation.Play("jumpHorse");
	}

	void Update () {
	
	}
}
