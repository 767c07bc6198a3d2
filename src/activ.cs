using UnityEngine;

/// <summary>
/// Hands an enemy from patrol to the marin chase script once the player comes within
/// ZombiActivation units.
/// </summary>
public class activ : MonoBehaviour {
	
	public PatrolBehavior PatrolBehaviorVar;
	public marin TestingAI_stand_var;
	public Transform enemy;
	public Transform Player;
	public float ZombiActivation = 20.0f;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Vector3.Distance(Player.position, enemy.position) < ZombiActivation)
		{
			PatrolBehaviorVar.enabled = false;
			TestingAI_stand_var.enabled = true;
		}
	
	}
}
