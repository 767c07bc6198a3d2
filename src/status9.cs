using System.Collections;
using UnityEngine;

/// <summary>
/// Dies when MSPFps.isdie9 is set, plays the death sequence and removes itself about 3.4 seconds
/// later, counting each death.
/// </summary>
public class status9 : MonoBehaviour
{
    public PatrolBehavior patrolBehaviour;
    public marin marine;
    public GameObject model;
    public GameObject muzzleflash;
    public static int counter = 0;
    public AudioClip zombieAttack1;

    public bool checkaudio = true;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (MSPFps.isdie9 == true)
        {
            gameObject.animation.Stop("idle1");
            gameObject.animation.Stop("hornAttack1");
            animation.Play("death", PlayMode.StopAll);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            StartCoroutine(stops());
            // Cleared before the counter is incremented, so a single raise of the flag counts
            // exactly one death.
            MSPFps.isdie9 = false;
            // Static, so it counts deaths across every status9 instance.
            counter++;
            if (checkaudio == true)
            {
                PlayAudioClip(zombieAttack1, transform.position, 1);
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2);
            }
        }
    }
    IEnumerator stops()
    {
        // The death clip gets 2 seconds, then the body stays still for 1.4 seconds before removal.
        yield return new WaitForSeconds(2);
        gameObject.animation.Stop("death");
        yield return new WaitForSeconds(1.4f);
        Destroy(gameObject);
    }
    IEnumerator delayss()
    {
        yield return new WaitForSeconds(0.9f);
    }

    void SoliderHitPlayer()
    {
        checkaudio = true;
        print("invoke called");
    }
    void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        // Spawn the sound object
        GameObject soundObject = new GameObject("One shot audio");
        soundObject.transform.position = position;

        // Add an audio source to the new object
        AudioSource source = soundObject.AddComponent<AudioSource>();

        // Set the volume range and play
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20f;
        source.Play();
        Destroy(soundObject, clip.length);
        // Plays the clip a second time on this object's own AudioSource at volume 2; the spawned
        // sound object goes once the clip has played.
        audio.PlayOneShot(clip, 2);

    }
}
