/*
 * When the static MSPFps.isdie18 flag turns true, plays the death animation, disables the patrol
 * and marine components, plays a sound and destroys this object 3.4 seconds later. checkaudio
 * blocks repeat sounds until SoliderHitPlayer re-arms it two seconds on.
 */
using UnityEngine;
using System.Collections;

public class status18 : MonoBehaviour {
		
		public PatrolBehavior patrolBehaviour;
		public marin marine;
	    public GameObject model;
		public GameObject muzzleflash;
		public AudioClip zombieAttack1;
		public bool checkaudio = true;
		public static int counter = 0;
		void Start (){	}

	 	 void  Update ()
	{
	    if (MSPFps.isdie18)
	    {
		    	
		        gameObject.animation.Stop("idle1");
		        gameObject.animation.Stop("hornAttack1"); 
		        animation.Play("death",UnityEngine.PlayMode.StopAll);
	        	patrolBehaviour.enabled= false;
	        	marine.enabled = false;
			StartCoroutine(stops());    
	        	// Clearing the flag makes the next frame skip this block unless it is raised
	        	// again.
	        	MSPFps.isdie18 = false;

	      	if(checkaudio)
	      	{
				PlayAudioClip(zombieAttack1,transform.position,1f);
				checkaudio = false;
				Invoke("SoliderHitPlayer",(2f));

	      	}
	    }
	 }
	IEnumerator stops()
	{
		
		yield return new WaitForSeconds(2f);
		gameObject.animation.Stop("death");
		yield return new WaitForSeconds(1.4f);
		Destroy(gameObject);
		
	}
		IEnumerator delayss()
	{	yield return new WaitForSeconds(0.9f);
	
	}
	void SoliderHitPlayer(){

		checkaudio = true;
		print("invoke called");
	}
	void PlayAudioClip (AudioClip clip, Vector3 position, float volume) {
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 20f;
		source.Play(); 
		// The temporary object is removed once the clip length has elapsed.
		Destroy(go, clip.length);
		// The clip also plays through this object's own AudioSource at volume scale 2.
		audio.PlayOneShot(clip, 2f);
		
		}
	}
