/*
 * Once the player is within ZombiActivation units of the enemy, this disables the enemy's patrol
 * script and enables its AI script; Update never switches them back.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CodeActivation : MonoBehaviour
{

   public PatrolBehavior patrolScript;
   public StaticEnemyAI AIscript;
   public Transform enemy;
   public Transform player;
   public float ZombiActivation = 10;
   public AudioClip music;
   public int counter;

	public virtual void Start()
	{
		counter = 0;
		PlayerPrefs.SetInt("Music",0);
		PlayerPrefs.SetInt("Activated",0);
	}

	public virtual void Update()
	{
		if (Vector3.Distance(player.position, enemy.position) <= ZombiActivation)
		{
			patrolScript.enabled = false;
			AIscript.enabled = true;
		}

	}

	public virtual void Main()
	{
	}

}
