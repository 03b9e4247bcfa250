/*
 * Turns a projectile toward a point two units above the object named Player each frame. On its
 * first collision it spawns a short-lived effect at the contact point and destroys itself. Hitting
 * a Player-tagged object also plays RunJump on PlayerSolider and subtracts 20 from
 * FireButton.MAX_HEALTH.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BulletTranslate : MonoBehaviour
{

	public float speed;
	public GameObject prefabwater;
	public GameObject prefabconcrete;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.LookAt(GameObject.Find("Player").transform.position+new Vector3(0,2,0));
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			GameObject.Find("PlayerSolider").animation.Play("RunJump");
			ContactPoint contact = collision.contacts[0];
			// FromToRotation maps the effect's up axis onto the surface normal, so the effect
			// points out of the surface that was hit.
			Quaternion prefabrotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 prefabpos = contact.point;
			GameObject hole = (GameObject)Instantiate(prefabwater, prefabpos, prefabrotation);
			Destroy(hole,0.25f);
			FireButton.MAX_HEALTH -=20;
			Destroy(gameObject);
		}
		else if (collision.gameObject.tag != "Player")
		{
			ContactPoint contact = collision.contacts[0];
			Quaternion prefabrotation = Quaternion.FromToRotation(Vector3.up,contact.normal);
			Vector3 prefabpos = contact.point;
			GameObject hole  = (GameObject)Instantiate(prefabconcrete, prefabpos, prefabrotation);
			Destroy(hole,0.25f);
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}

}
