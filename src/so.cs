using UnityEngine;

public class so : MonoBehaviour {
	public AudioClip zombieAttack1;

	// Use this for initialization
	void Start () {
		// Plays the attack sound once when this object starts.
		PlayAudioClip(zombieAttack1, transform.position, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject go=new GameObject("One shot audio"); // create the temp object
		go.transform.position=position;
		AudioSource source=go.AddComponent<AudioSource>(); //add an audio source
		source.clip=clip;
		source.volume=volume;
		// The sound stays at full volume within 20 units of the source.
		source.minDistance = 20;
		source.Play();
		Destroy(go, clip.length);
		// Also plays the clip on this object's own AudioSource at volume 2.
		audio.PlayOneShot(clip,2);
	}
}
