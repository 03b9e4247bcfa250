/*
 * Moves the object up its local y axis at 5 units per second once the BomBlast preference reads
 * True.
 */
using UnityEngine;

public class ApacheRotate : MonoBehaviour
{
		void Start ()
		{
		
		}
	
		void Update ()
		{
				if (PlayerPrefs.GetString ("BomBlast") == "True") {
						transform.Translate (0, 5 * Time.deltaTime, 0);
				}
		}
}
