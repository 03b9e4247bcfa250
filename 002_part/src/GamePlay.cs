using UnityEngine;

public class GamePlay : MonoBehaviour
{
		// The one pause state. Part 001 reads it as the pref PauseClicked, kept in step here.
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
