using UnityEngine;

public class FireButton : MonoBehaviour
{
		// The player's health; each bullet that hits the player takes 20.
		public static int MAX_HEALTH = 100;
}
