/*
 * Makes an enemy face and attack the player while within attackdistance. Each in-range frame,
 * Attack bails out during death animations, picks an animation by the model's tag, and fires a
 * projectile on every 30th frame, showing the muzzle flame only on that frame.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[System.Serializable]
public class EnemyAI : MonoBehaviour
{

	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public AnimationClip Walking;
	public AnimationClip Fire_Runing;
	public Transform Player_Model;
	public Transform Enemy_Model;
	public Transform checkHitByEnemy;
	public float attackdistance;
	public GameObject flame;
	public Transform flamePos;
	public GameObject sphere;
	private int Randomnumber;
	[NonSerialized]
	public static bool isBloodTexture = false;
	public AudioClip EnemyGunSound;
	public AnimationClip CrouchEnemyAnim;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Range is measured between the assigned model transforms, but the facing below finds the
		// object named Player by name each frame.
		if (Vector3.Distance(Enemy_Model.position, Player_Model.position) < attackdistance)
		{
			transform.LookAt(GameObject.Find("Player").transform.position);	
			Attack();
		}
	}

	public virtual void Attack()
	{
		// Any of these three clips playing means the enemy is dying, so it neither animates nor
		// fires.
		if (Enemy_Model.animation.IsPlaying("soldierDieBack") || Enemy_Model.animation.IsPlaying("soldierDieFront") || Enemy_Model.animation.IsPlaying("Daying_on_back"))
			return;
		Randomnumber = Random.Range(0,1);
		if (Enemy_Model.tag=="Enemy2")
		{
			Enemy_Model.animation.Play(attackAnim.name);
		}
		else if (Enemy_Model.tag == "Enemy")
		{
			Enemy_Model.animation.Play(CrouchEnemyAnim.name);
		}
		else if (Enemy_Model.tag == "Enemy1")
		{
			// Enemy1 advances along its forward axis at 2 units per second until within 7 units,
			// then switches to the attack clip.
			if (Vector3.Distance(Enemy_Model.position, Player_Model.position) > 7)
			{
				Enemy_Model.position += Enemy_Model.transform.forward*Time.deltaTime*2;
				Enemy_Model.animation.Play(Walking.name);
			}
			else
			{
				Enemy_Model.animation.Play(attackAnim.name);
			}
		}
		// Tied to frame count, so the fire rate follows frame rate: at 60 fps this gives two shots
		// per second.
		if(Time.frameCount%30 == 0)
		{
			GameObject bullet = (GameObject)Instantiate(sphere,flamePos.transform.position,Quaternion.identity);
			// Local (0, -0.5, 20) becomes world space through this object's rotation, so the shot
			// flies forward and slightly down.
			bullet.rigidbody.velocity = transform.TransformDirection(new Vector3(0,-0.5f,20));
			Destroy(bullet.gameObject, 3);
			flame.SetActive(true);
		}
		else
		{
			flame.SetActive(false);
		}
	}

	public virtual void InstantiateBullet()
	{
		GameObject spawnbullet = (GameObject)Instantiate(sphere,flamePos.transform.position,Quaternion.identity);
		Destroy(spawnbullet,1);
		if (!Enemy_Model.animation.IsPlaying("soldierDieBack") && !Enemy_Model.animation.IsPlaying("soldierDieFront") && !Enemy_Model.animation.IsPlaying("Daying_on_back"))
		{
		}
	}

	public virtual void Main()
	{
	}

}
