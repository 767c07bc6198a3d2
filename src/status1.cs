/*
 * When the static MSPFps.isdie1 flag is set, this unit stops its animations, disables patrolling
 * and marin, and plays a death sound. It then destroys its object 3.4 seconds later.
 */
using UnityEngine;
using System.Collections;

public class status1 : MonoBehaviour {
	public PatrolBehavior patrolBehaviour;
	public marin marine;
	public GameObject model,muzzleflash;
	public AudioClip zombieAttack1;
	public bool checkaudio=true;
	public static int counter=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(MSPFps.isdie1==true)
		{
			gameObject.animation.Stop("idle1");
			gameObject.animation.Stop("hornAttack1");
			animation.Play("death",PlayMode.StopAll);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			StartCoroutine(stops());
			// The flag is static, so clearing it stops later Update calls from starting the death
			// sequence again.
			MSPFps.isdie1=false;
			if(checkaudio==true)
			{
				PlayAudioClip(zombieAttack1, transform.position, 1.0f);
				checkaudio=false;
				// checkaudio blocks repeat sounds until SoliderHitPlayer resets it two seconds
				// later.
				Invoke("SoliderHitPlayer",2.0f);

			}
		}
	}

	IEnumerator stops()
	{	
		yield return new WaitForSeconds(2.0f);
		gameObject.animation.Stop("death");
		yield return new WaitForSeconds(1.4f);
		// This runs 3.4 seconds after the coroutine starts, 2.0 plus 1.4.
		Destroy(gameObject);
	}

	void SoliderHitPlayer()
	{
		checkaudio=true;
		print("invoke called");
	}
	
	IEnumerator delayss()
	{
		yield return new WaitForSeconds(0.9f);
	}


	/// <summary>
	/// The clip plays twice. One copy comes from a temporary source at the given position,
	/// destroyed after the clip's length. The other comes from this object's own AudioSource at
	/// volume scale 2.
	/// </summary>
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject go=new GameObject("One shot audio"); // create the temp object
		go.transform.position=position;
		AudioSource source=go.AddComponent<AudioSource>(); //add an audio source
		source.clip=clip;
		source.volume=volume;
		source.minDistance = 20;
		source.Play();
		Destroy(go, clip.length);
		audio.PlayOneShot(clip,2);
	}
}
