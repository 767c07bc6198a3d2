/*
 * Drives one enemy troop toward the player and into melee. Each Update first picks the move or
 * attack animation by distance to the player, steering and sliding the rigidbody along the terrain
 * while out of range. Then, only when the two marker transforms are within
 * zombieActivationDistance, a second check runs a one-time hit-down freeze, a chase, or a strike
 * that drains GamePlay.playerHealth. Invoke timers clear the flags that gate repeats, and
 * PlayAudioClip both plays sounds and clears isZombieHit. Several flags are static, so every
 * instance reads and writes the same values.
 */
using System.Collections;
using UnityEngine;

public class MarineTroopHitDownToRun : MonoBehaviour
{
    public float attackDist = 5.0F;
    public float reloadDistance = 5.0F;
    public int zombieActivationDistance = 60;
    public Transform player;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public float localSpeed = 5f;

    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public AudioClip playerHit1;
    public AudioClip playerHit2;

    public Transform model;
    private Transform _me;
    public Transform zombieForDist;
    public Transform playerForDist;

    /// <summary>
    /// Holds the inspector speed from Start, so the chase branches can restore localSpeed after the
    /// strike branch sets it to 0.
    /// </summary>
    private float tempspeed;
    private bool isZombieHit;
    private bool isZombieRun;
    public static bool isZombieHitPlayer;
    public bool isDrawBloodTexture;
    /// <summary>
    /// Static, so while any instance has it set, the hit-down and chase branches are skipped for
    /// every instance.
    /// </summary>
    public static bool isEnemyHitDown;
    /// <summary>
    /// Set only in the hit-down branch and never cleared, so that branch runs at most once per
    /// instance.
    /// </summary>
    private bool isEnemyReloadComplete;
    public static bool isAttck;

    public bool attack;
    public static bool isAttacked = false;
    public static bool isEnemyAttack;
    private float time;
    private float alpha;

    void Start()
    {
        Time.timeScale = 1;
        player = GameObject.Find("Player").transform;
        tempspeed = localSpeed;
        if (!_me)
        {
            _me = transform;
        }
        // Move and attack loop so they keep playing while their branch holds; idle plays once.
        model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
        model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
        model.animation[idleAnim.name].wrapMode = WrapMode.Once;
	
	}

    private bool checkAudio = true;
    /// <summary>
    /// Not used here; each strike drains a fixed 1.6 health instead.
    /// </summary>
    private float damage = 0.5f;

    void Update()
    {
        if ((Vector3.Distance(_me.position, player.position)) >= attackDist)
        {
            model.animation.Play(moveAnim.name);
            attack = false;
            isAttck = false;
            // Slerp by deltaTime*9 eases the troop toward the player each frame, and the next line
            // drops pitch and roll so it stays upright.
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
            Vector3 speed = _me.TransformDirection(0, 0, localSpeed);
            // The y value is replaced by the terrain height before the forward step is added;
            // localSpeed 5 at 60 fps moves about 0.083 units per frame.
            rigidbody.MovePosition(new Vector3(rigidbody.position.x, Terrain.activeTerrain.SampleHeight(rigidbody.position), rigidbody.position.z) + speed * Time.deltaTime);
            model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
        }
        else
        {
            model.animation.Play(attackAnim.name);
            model.animation.Stop(moveAnim.name);
            attack = true;
        }

        // Measured between the two marker transforms, not _me and player; beyond 60 units the
        // outer else freezes the body.
        if (Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
        {
            if (Vector3.Distance(_me.position, player.position) <= attackDist && isEnemyHitDown == false && isEnemyReloadComplete == false)
            {
                isEnemyHitDown = true;
                model.animation.Stop(attackAnim.name);
                // Clears isEnemyHitDown after 2 s, which lets the chase branch run again.
                Invoke("ReloadAnimStop", 2.0f);
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                rigidbody.useGravity = false;
                isEnemyReloadComplete = true;

            }
            else if (Vector3.Distance(_me.position, player.position) > attackDist && isEnemyHitDown == false)
            {
                rigidbody.useGravity = false;
                // The chase waits while any of these three named clips is playing.
                if (!model.transform.animation.IsPlaying("hit1") && !model.transform.animation.IsPlaying("fallBack") && !model.transform.animation.IsPlaying("fallToFace"))
                {
                    model.animation.Stop(attackAnim.name);
                    localSpeed = tempspeed;
                    rigidbody.constraints = RigidbodyConstraints.None;
                    isZombieHitPlayer = false;
                    _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
                    _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
                    Vector3 speed = _me.TransformDirection(0, 0, localSpeed);
                    // Unlike the first block, y is kept here rather than sampled from the terrain.
                    rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + speed * Time.deltaTime);
                    model.animation.Play(moveAnim.name);
                    // isZombieRun stays true until Attack clears it, so one footstep is scheduled
                    // per chase.
                    if (!isZombieRun)
                    {
                        isZombieRun = true;
                        Invoke("ZombieRun", 2.0f);
                    }



                }

            }

            else if ((Vector3.Distance(_me.position, player.position)) <= attackDist && GamePlay.isPause == false)
            {
                // With zero speed, the move inside Attack becomes a pure turn toward the player.
                localSpeed = 0;
                isAttck = true;
                // Started again on every frame this branch runs.
                StartCoroutine(AttackAnimation());
                isAttacked = true;
                isEnemyAttack = true;
                if (checkAudio == true)
                {
                    GamePlay.playerHealth -= 1.6f;
                    PlayAudioClip(zombieAttack1, transform.position, 1);
                    checkAudio = false;
                    // Limits the strike and its sound to once every 2 seconds, even though this
                    // branch runs each frame.
                    Invoke("SoliderHitPlayer", 2);
                }

                Attack();
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            }

            else
            {
                // Reached when the troop is out of range with isEnemyHitDown set, or in range
                // while the game is paused after the first hit-down.
                model.animation[attackAnim.name].layer = -1;
                localSpeed = tempspeed;
            }
        }
        else
        {
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
        }
    }

    void Attack()
    {
        _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9);
        _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
        Vector3 speed = _me.TransformDirection(0, 0, localSpeed);
        rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + speed * Time.deltaTime);
       
        isZombieRun = false;
        if (model.animation.IsPlaying(attackAnim.name))
        {
            Vector3 dir = player.transform.position - transform.position;

            RaycastHit hit;
            // Random.Range on ints excludes the upper bound, so num is 0 to 4 and about one frame
            // in five counts as a hit while the ray toward the player strikes any collider.
            int num = Random.Range(0, 5);
            if (Physics.Raycast(transform.position, dir, out hit))
            {
                if (num == 0)
                {
                    isZombieHitPlayer = true;
                    Vector3 newDir = hit.point - transform.position;
                    Vector3 reflected = Vector3.Reflect(newDir, hit.normal);
                    Debug.DrawLine(transform.position, hit.point, Color.red);
                    Debug.DrawRay(hit.point, reflected, Color.green);
                    // isZombieHit is cleared by PlayAudioClip, so only one hit sound is pending at
                    // a time.
                    if (!isZombieHit)
                    {
                        isZombieHit = true;
                        Invoke("ZombieHitPlayer", 1.3f);
                    }
                }


            }
        }
    }

    IEnumerator AttackAnimation()
    {
        // Cross-fades on this object's own Animation, not on model, and nothing follows the wait.
        animation.CrossFade(attackAnim.name);
        yield return new WaitForSeconds(animation[attackAnim.name].length);
    }

    IEnumerator delaySound()
    {
        yield return new WaitForSeconds(3f);
    }

    void SoliderHitPlayer()
    {
        checkAudio = true;
        print("invoke called");
    }


    void ReloadAnimStop()
    {
        isEnemyHitDown = false;
    }

    void ZombieRun()
    {
        PlayAudioClip(zombieFootStep, transform.position, 1);
    }

    void ZombieHitPlayer()
    {
        PlayAudioClip(playerHit1, transform.position, 1);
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
        source.minDistance = 20;
        source.Play();
        // The destroy delay equals the clip length so the temporary object outlives playback; the
        // next line plays the clip again on this object's AudioSource at volume scale 2.
        Destroy(soundObject, clip.length);
        audio.PlayOneShot(clip, 2);
        // Clearing here lets Attack schedule the next ZombieHitPlayer, and footstep sounds clear
        // it as well.
        isZombieHit = false;
    }
}
