using UnityEngine;

public class Gun : MonoBehaviour
{
		// Set once the player attacks; ActivationCodeHitDownc then hands the marine to its attack script.
		public static bool AttackBool;
}
