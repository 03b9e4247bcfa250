/*
 * Moves this object toward target each frame and plays the Suicider's run animation. While the
 * HeadHit preference is "True" it slows to a crawl; it freezes unless PauseClicked reads "False".
 */
using System;
using UnityEngine;

[System.Serializable]
public class AnimationSuicider : MonoBehaviour
{

	public GameObject Suicider;
	public Transform target;
	[NonSerialized]
	public static float speed = 7;

	public virtual void Start()
	{
		PlayerPrefs.SetString("BomBlast","False");
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetString("HeadHit") == "True")
		{
			speed = 1;
			Suicider.animation["run"].speed = 0.1f;
		}
		else
		{
			speed = 5;
			PlayerPrefs.SetString("BomBlast","False");
			Suicider.animation["run"].speed = 1f;
		}
		float Journey = speed*Time.deltaTime;
		if (PlayerPrefs.GetString("PauseClicked") == "False")
		{
			transform.position = Vector3.MoveTowards(transform.position, target.position, Journey);
			Suicider.animation.Play("run");
			Suicider.animation["run"].speed = speed == 1 ? 0.1f : 1f;
		}
		else
			Suicider.animation["run"].speed = 0f;
	}

	public virtual void Main()
	{
	}

}
