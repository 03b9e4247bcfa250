/*
 * Runs a timed sequence that fires bullets and then kills the Audiance object. time3 counts
 * unpaused seconds from Start. From 3 seconds it plays the attack animation and fires bullets
 * toward the object named MaxHit. At 18 seconds it stops firing, plays the death animation and
 * destroys Audiance. One second later it sets the BomBlast preference, which Start had cleared, to
 * True, and ApacheRotate reads that preference.
 */
using UnityEngine;

public class AudianceDeath : MonoBehaviour
{
		
		public int zombieActivationDistance = 30;
		public float attackDist = 5;
		public float reloadDistance = 5;
		public GameObject bullet;
		public GameObject bulletPosition;
		public int bulletSpeed;
		public float bulletLifeTime;
		public float healthreduce = 0;
		public float y;
		public Camera stopHealthCamera;
		public Collider s;
		public AnimationClip ReloadAnim;
		public AnimationClip moveAnim;
		public AnimationClip attackAnim;
		public AnimationClip idleAnim;
		public AnimationClip StandToSquadAnim;
		public AudioClip zombieAttack1;
		public AudioClip zombieAttack2;
		public bool attack;
		public Transform model;
		private Transform _me;
		public Transform zombieForDist;
		private float localSpeed = 20;
		private float tempspeed;
		private bool isZombieHit;
		private bool isZombieRun;
		private float damage = 0.5f;
		public static bool isZombieHitPlayer = false;
		public bool isDrawBloodTexture = false;
		public static bool isEnemyHitDown = false;
		private bool isEnemyReloadComplete;
		public static float playerHealth = 1000;
		private float time = 0.0f;
		private float alpha;
		private bool takeCover;
		public GameObject flame;
		public Transform flamePos;
		public Transform raypos;
		public AnimationClip takeCoverAnim;
		private bool bullet12;
		private bool firstPoint;
		private float caller;
		public Transform[] other2;
		public Transform[] other3;
		private bool oneTime;
		private bool oneTime2;
		private int counter;
		public AS_ActionCamera actionCamera;
		public float time3=0;
		bool ExplosionBool;
		bool AttackBool;
		public GameObject Audiance;
	
		void Start ()
		{
		time3=0;
		PlayerPrefs.SetString("BomBlast","False");
		AttackBool=false;
		ExplosionBool=false;
		model.animation.Play (idleAnim.name);
		counter = Random.Range (1, 4);
		firstPoint = true;
		oneTime2=true;
		oneTime = true;
		actionCamera = FindObjectOfType (typeof(AS_ActionCamera)) as AS_ActionCamera;
		bullet12=false;
		tempspeed = localSpeed;
		}
		void Spark()
		{
		// The flame is destroyed 0.0009 seconds after it is created, so it shows for about one
		// frame.
		var obj= Instantiate(flame,flamePos.transform.position,flamePos.transform.rotation);
		Destroy(obj,0.0009f);
		}

	
		void Update ()
		{
			// Between 3 and 18 seconds this runs every frame, so the attack animation is restarted
			// each frame.
			if(time3 >=3.0f && oneTime)
			{
				EnableActivation();
			}
			// Checked after EnableActivation; from 18 seconds it runs once and clears oneTime, so
			// neither runs again and Attack no longer runs.
			if(time3>=18 && oneTime)
			{
			DisableActivation();
			}
			if(!GamePlay.isPause)
			{
			// Pausing stops the clock, so the 3 and 18 second marks count only unpaused time.
			time3 += Time.deltaTime;
			}
			if(AttackBool==true)
			{
			Attack();
			}
		}
		void EnableActivation()
		{	
			model.animation.Play (attackAnim.name);
			AttackBool=true;
		}

		/// <summary>
		/// DisableActivation clears oneTime, so it runs only once and EnableActivation does not run
		/// again.
		/// </summary>
		void DisableActivation()
		{
			
			AttackBool=false;
			oneTime=false;
			model.animation.Play (idleAnim.name,PlayMode.StopAll);
			Audiance.animation.Play("death");
			Destroy(Audiance,0.8f);
			// The one second delay means BomBlast turns True 0.2 seconds after Audiance is
			// destroyed.
			Invoke("DeathAudianceBool",1.0f);
		}
		void DeathAudianceBool()
		{
		PlayerPrefs.SetString("BomBlast","True");
		}
		void takeCoverTrue()
		{
				takeCover = true;
		}
		/// <summary>
		/// While the game is paused the y scale is not restored, but takeCover is still cleared.
		/// </summary>
		void takeCoverFalse()
		{
				if(!GamePlay.isPause)
				{
				
				gameObject.transform.localScale = new Vector3 (transform.localScale.x, y, transform.localScale.z);
				}
				takeCover = false;
		}
	void Attack()
	{ 
		Vector3  center = new Vector3(0, 1, 0.14f);
		model.GetComponent<CapsuleCollider> ().center = center; 
		isZombieRun = false;
		
		// Shots are timed by frame count, not by time, so the rate depends on the frame rate. At
		// 60 frames per second this gives three shots per second.
		if (Time.frameCount % 20 == 0)
		{
		BulletFire();
		}
	}
		public void BulletFire(){
		
		GameObject shot = Instantiate(bullet,bulletPosition.transform.position, bulletPosition.transform.rotation) as GameObject;
		// The aim vector points from the new shot to 0.2 units above MaxHit.
		Vector3 aim = GameObject.Find("MaxHit").transform.position + new Vector3(0,0.2f,0) - shot.transform.position;
		// aim is not normalized, so the force grows with distance. With a distance of 10 and a
		// bulletSpeed of 50, the force is 500.
		shot.rigidbody.AddForce(aim * bulletSpeed);
		Destroy(shot.gameObject, 2);
	
		}
}
