/*
 * Shrinks the object's x scale in small steps, starting about three seconds after it begins
 * updating.
 */
using UnityEngine;

public class AudanceHealthReduction : MonoBehaviour
{
		public float AudianceHealth = 100.0f;
		float TemporaryVariable=0;
		public static bool AttackAnim ;
		public static bool IdleAnim;
		void Start ()
		{
		IdleAnim=false;
		}
	
		void Update ()
		{
			// Update queues a new delayed call every frame, so after three seconds ReduceHealth
			// runs about once per frame.
			Invoke("ReduceHealth",3.0f);
		}
		void ReduceHealth()
		{
			if(transform.localScale.x>=0)
			{
			transform.localScale=transform.localScale-(new Vector3(0.0005f,0,0));
			}
			
		}
}
