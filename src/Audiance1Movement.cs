/*
 * Walks the object toward Target at 5 units per second and plays Audiance's walk animation,
 * playing idle while the game is paused.
 */
using UnityEngine;

public class Audiance1Movement : MonoBehaviour
{
		public GameObject Target;
		public GameObject Audiance;
		void Start ()
		{
		
		
		}
	
		
		void Update ()
		{
		if(!GamePlay.isPause)
		{
			Audiance.animation.Play("walk");
			transform.position=Vector3.MoveTowards(transform.position,Target.transform.position,5.0f * Time.deltaTime);
		}
		else
		{
			Audiance.animation.Play("idle");
		}
		}
}
