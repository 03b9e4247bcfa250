using UnityEngine;

public class GamePlay : MonoBehaviour
{
		// The one pause state. AnimationSuicider and SuiciderExplosion read it as the pref PauseClicked,
		// kept in step here.
		public static bool isPause;
		void Start ()
		{
		Update ();
		}
	
		void Update ()
		{
		PlayerPrefs.SetString ("PauseClicked", isPause ? "True" : "False");
		}
}
