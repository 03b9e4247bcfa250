/*
 * Spins the object about its local x axis at 500 degrees per second.
 */
using UnityEngine;

public class BackWingScript : MonoBehaviour
{
		void Start ()
		{
		}
	
		void Update ()
		{	
		transform.Rotate(Time.deltaTime * 500, 0, 0);
		}
}
