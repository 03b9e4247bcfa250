/*
 * xUnit builds a new instance for every test, so the constructor gives each one a cleared scene
 * and cleared flags; the builders then set up the objects several tests share, and Run steps the
 * scene in frames of 1/60 second.
 */
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time, each on a cleared scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTests
{
	protected SceneTests ()
	{
		Engine.Reset ();
		GamePlay.isPause = false;
		// Reset leaves script statics alone, so the pause and attack flags are cleared here.
		Gun.AttackBool = false;
	}

	protected static GameObject Make (string name, float z = 0, string tag = "Untagged")
	{
		var made = new GameObject (name) { tag = tag };
		made.transform.position = new Vector3 (0, 0, z);
		return made;
	}

	protected static AnimationClip Clip (string name) => new AnimationClip { name = name };

	protected static GameObject Find (string name) => GameObject.Find (name);

	protected static void Run (float seconds)
	{
		// Whole frames only: 0.9 gives 54, 25 / 60f gives 25, and under half a frame gives none.
		for (var frame = System.Math.Round (seconds * 60); frame > 0; frame--)
			Engine.Step (1 / 60f);
	}

	protected static AnimationSuicider Suicider (float targetZ)
	{
		var suicider = Make ("Suicider");
		suicider.AddComponent<Animation> ();
		var run = suicider.AddComponent<AnimationSuicider> ();
		run.Suicider = suicider;
		run.target = Make ("Target", targetZ).transform;
		return run;
	}

	protected static Audiance1Movement Crowd (float targetZ)
	{
		var crowd = Make ("Crowd");
		crowd.AddComponent<Animation> ();
		var walk = crowd.AddComponent<Audiance1Movement> ();
		walk.Audiance = crowd;
		walk.Target = Make ("Target", targetZ);
		return walk;
	}

	protected static AudianceDeath Figure ()
	{
		var figure = Make ("Figure");
		figure.AddComponent<Animation> ();
		figure.AddComponent<CapsuleCollider> ();
		var death = figure.AddComponent<AudianceDeath> ();
		death.model = figure.transform;
		death.idleAnim = Clip ("idle");
		death.attackAnim = Clip ("attack");
		death.Audiance = Make ("Audiance");
		death.Audiance.AddComponent<Animation> ();
		return death;
	}

	/// <summary>
	/// Within 0.02 counts as equal, absorbing float error from the quaternion math.
	/// </summary>
	protected static void Near (Vector3 expected, Vector3 actual) =>
		Assert.True (Vector3.Distance (expected, actual) < 0.02f, $"{actual} is not {expected}");
}
