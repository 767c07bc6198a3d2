/*
 * Drives one enemy that turns toward and walks at the object named Player, then strikes once
 * within attackDist. Update runs two passes each frame: the first picks walking or attack flags by
 * distance alone; the second, only while playerForDist and zombieForDist lie within
 * zombieActivationDistance, handles a two-second hold on first contact, chasing and striking.
 * Strikes lower GamePlay.playerHealth and set public static flags, and sounds are delayed with
 * Invoke before PlayAudioClip plays them.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System;

public class marin : MonoBehaviour
{
	/// <summary>
	/// Static fields here are shared by every instance, so one enemy's attack or hit-down state is
	/// seen by all of them.
	/// </summary>
	public static bool attaks;
	public static bool isAttacked = false;
	public Transform player;
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public static int count = 0;
	
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	
	public Transform model; 
	private Transform _me;
	public Transform zombieForDist;
	public Transform playerForDist;
	
	public static bool attack2=false;
	
	public bool attack;
	
	bool checkAudio = true;
	public bool soldierattack = true;
	
	public bool sound = true;
	
	public float attackDist = 5f; 
	public int zombieActivationDistance=60;
	public float localSpeed = 5f;
	/// <summary>
	/// Holds the inspector speed so localSpeed can drop to 0 during an attack and be restored when
	/// the player leaves range.
	/// </summary>
	float tempspeed;
	private float damage = 0.5f;
	
	bool isZombieHit = false;
	bool isZombieRun= false;
	public static bool isZombieHitPlayer = false;
	
	public bool isDrawBloodTexture = false;
	
	public static bool isEnemyHitDown = false;
	bool isEnemyReloadComplete = false;
	
	public static bool isAttck = false;
	
	public static bool isEnemyAttack=false;
	public static bool ismuzzle=false;
	void Delay()
	{
		
		soldierattack = true;
	}
	
	IEnumerator audioplay()
	{
		yield return new WaitForSeconds(0.7f);
		checkAudio = false;
	}
	
	// Use this for initialization
	void Start()
	{
		// Overrides any inspector value with the scene object named Player; if none exists, Find
		// returns null and reading transform throws.
		player = GameObject.Find("Player").transform;
		
		tempspeed = localSpeed;
		
		if (!_me) _me = transform;
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;
	}
	
	
	float time=0, alpha;
	
	// Update is called once per frame
	void Update()
	{
		
		
		if(GamePlay.isPause)
		{
			Time.timeScale =0;
		}
		if (Vector3.Distance(_me.position, player.position) >= attackDist)
		{
			model.animation.Play(moveAnim.name);
			attack = false;
			isAttck = false;
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position),
				Time.deltaTime * 9f);
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			
			Vector3 velocity;
			velocity = _me.TransformDirection(0f, 0f, localSpeed);	
			
			// The y value comes from the active terrain's sampled height, which keeps this walk on
			// the ground; the chase further down keeps the current y instead.
			rigidbody.MovePosition(new Vector3(rigidbody.position.x, Terrain.activeTerrain.SampleHeight(rigidbody.position),rigidbody.position.z) + velocity * Time.deltaTime);				
			
			model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		}
		else
		{
			model.animation.Stop(moveAnim.name);
			attack = true;
			attack2 = true;
			ismuzzle=true;
			isAttck = true;
		}
		
		if(Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
			{
			// isEnemyReloadComplete is never cleared in this class, so this freeze runs only on
			// first contact; ReloadAnimStop lifts isEnemyHitDown 2 s later.
			if (Vector3.Distance(_me.position, player.position) <= attackDist && !isEnemyHitDown && !isEnemyReloadComplete)
			{
				isEnemyHitDown = true;
				model.animation.Stop(attackAnim.name);
				Invoke("ReloadAnimStop", 2f);
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				rigidbody.useGravity = false;
				isEnemyReloadComplete = true;
			}
			else
			{
				if (Vector3.Distance(_me.position, player.position) > attackDist && !isEnemyHitDown)
				{
					rigidbody.useGravity = false;
					// Chasing is skipped while a death or fall clip plays, so a downed enemy does
					// not slide toward the player.
					if(!model.animation.IsPlaying("death") && !model.animation.IsPlaying("fallBack") && !model.animation.IsPlaying("fallToFace"))
					{
						model.animation.Stop(attackAnim.name);
						localSpeed = tempspeed;
						rigidbody.constraints = RigidbodyConstraints.None;
						isZombieHitPlayer = false;
						_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position),
							Time.deltaTime * 9f);
						_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
					
						Vector3 velocity;
						velocity = _me.TransformDirection(0f, 0f, localSpeed);
				
						rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);
				
						model.animation.Play(moveAnim.name);
				
						// The footstep sound is scheduled once per approach; Attack clears
						// isZombieRun so the next approach schedules it again.
						if(!isZombieRun)
						{
							isZombieRun = true;
							Invoke("ZombieRun",2f);
						}
					}
				}
				else 
				{
					if (Vector3.Distance(_me.position, player.position) <= attackDist && !GamePlay.isPause)
					{
					
					// Runs every unpaused frame in range, so count grows with frame rate rather
					// than once per strike.
					count++;
					
					attaks=true;	
					attack2 = true;
					localSpeed = 0;
					isAttck = true;
					StartCoroutine(AttackAnimation());
					
					print("Really attack");
					
					isAttacked = true;
					isEnemyAttack = true;
					print("enemy attack");
					
					// Each strike takes 13 health and plays the attack sound once; Delay re-arms
					// this after 2 s.
					if(soldierattack)
					{
						soldierattack = false;
						GamePlay.playerHealth -= 13;
						PlayAudioClip(zombieAttack1, transform.position,1);
						StartCoroutine(delaySound());
						Invoke("Delay",2f); 
						
						
					}
					Attack();
				
					rigidbody.constraints = RigidbodyConstraints.FreezeAll;
					}
					else
					{
						// Reached when in range while paused, or out of range while isEnemyHitDown
						// is set; restores the walking speed.
						model.animation[attackAnim.name].layer = -1;
				
						localSpeed = tempspeed;
					
					}
				}
			}
		}
		else
		{
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		
		
	}
	
	
		
	void Attack()
	{
		// With localSpeed at 0 during an attack this only turns the enemy; the move below adds
		// nothing.
		_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position),Time.deltaTime * 9f);
		_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
			
		Vector3 velocity;
		velocity = _me.TransformDirection(0f, 0f, localSpeed);
	
		rigidbody.MovePosition(new Vector3(rigidbody.position.x, rigidbody.position.y, rigidbody.position.z) + velocity * Time.deltaTime);
	isZombieRun = false;
		if (model.animation.IsPlaying(attackAnim.name))
		{
			Vector3 direction = player.transform.position - transform.position;
			RaycastHit hit;
			// Integer Random.Range excludes the upper bound, giving 0 to 4, so a frame whose ray
			// hits any collider has a 1-in-5 chance of counting as a hit.
			int r = UnityEngine.Random.Range(0,5);		
			if(Physics.Raycast(transform.position,direction,out hit))
			{
				if(r ==0)
				{
					isZombieHitPlayer = true;
					Vector3 startpos=hit.point-transform.position;
					Vector3 newDirection=Vector3.Reflect(startpos,hit.normal);
		
					Debug.DrawLine(transform.position,hit.point,Color.red);
					Debug.DrawRay(hit.point,newDirection,Color.green);
				
					// isZombieHit keeps only one hit sound pending; PlayAudioClip clears it after
					// any clip, footsteps included.
					if(!isZombieHit)
					{
						isZombieHit = true;
						Invoke("ZombieHitPlayer",1.3f);
					}
				}
			}

		}
	}
	
	IEnumerator AttackAnimation()
	{

		// Crossfades on this object's own Animation component, not on model.
		animation.CrossFade(attackAnim.name);
		yield return new WaitForSeconds(animation[attackAnim.name].length);
	}
	
	IEnumerator delaySound()
	{
		yield return new WaitForSeconds(0.03f);
		soldierattack = false;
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
		
		// create the new game object 
		GameObject go = new GameObject("One shot audio");

		// set it's position
		go.transform.position = position;

		// add an audiosource
		AudioSource source = go.AddComponent<AudioSource>();

		// set the clip
		source.clip = clip; 
		source.volume = volume;
		source.minDistance = 20;
		
		// start playing
		source.Play();
		// Removes the temporary object after one clip length, so each call leaves nothing behind
		// once it has played.
		Destroy(go, clip.length);
		// The clip also plays through this object's own AudioSource at volume scale 2, so each
		// call sounds from two sources.
		audio.PlayOneShot(clip,2f);
		isZombieHit=false;
		
	}

}
