/*
 * Each test builds a scene by hand, steps it with Run in whole frames of 1/60 second and checks
 * positions, animations, prefs and enabled flags, steering the scripts between runs with static
 * flags, prefs and SendMessage.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The jobs of the marine, the helicopter, the crowd and its figure, and the one pause.
public class CrowdAndHelicopterTests : SceneTests
{
	[Fact]
	public void MarineSwapsToItsAttackScriptOnceTheGunAttacks ()
	{
		var marine = Make ("Marine").AddComponent<ActivationCodeHitDownc> ();
		marine.PatrolBehaviorVar = marine.gameObject.AddComponent<EnemyTranslate1> ();
		marine.TestingAI_stand_var = marine.gameObject.AddComponent<MarineTroopHitDownToRunc> ();
		marine.PatrolBehaviorVar.enabled = false;
		// One frame turns patrol on and the attack script off, though patrol was disabled
		// beforehand.
		Run (1 / 60f);
		Assert.True (marine.PatrolBehaviorVar.enabled);
		Assert.False (marine.TestingAI_stand_var.enabled);
		var console = Console.Out;
		var log = new StringWriter ();
		// Output is captured for the attack frame only, so the Activated line can be matched
		// exactly.
		Console.SetOut (log);
		Gun.AttackBool = true;
		Run (1 / 60f);
		Console.SetOut (console);
		Assert.Equal ("Activated", log.ToString ().Trim ());
		Assert.False (marine.PatrolBehaviorVar.enabled);
		Assert.True (marine.TestingAI_stand_var.enabled);
	}

	[Fact]
	public void HelicopterRisesOnceBomBlast ()
	{
		var apache = Make ("Apache");
		apache.AddComponent<ApacheRotate> ();
		Run (1);
		Assert.Equal (0, apache.transform.position.y);
		PlayerPrefs.SetString ("BomBlast", "True");
		Run (1);
		// Nothing rises before BomBlast; the second after it lifts the helicopter 5.
		Assert.Equal (5, apache.transform.position.y, 0.01);
	}

	[Fact]
	public void RotorSpins500DegreesPerSecondAboutX ()
	{
		var rotor = Make ("Rotor");
		rotor.AddComponent<BackWingScript> ();
		// 54 frames at 500 degrees a second make 450, a quarter turn past a full one, tipping
		// forward straight down.
		Run (0.9f);
		Near (new Vector3 (0, -1, 0), rotor.transform.forward);
	}

	[Fact]
	public void HealthBarShrinksEachFrameAfter3SecondsWhileNotBelowZero ()
	{
		var bar = Make ("Bar");
		bar.AddComponent<AudanceHealthReduction> ();
		Run (3);
		Assert.Equal (1, bar.transform.localScale.x);
		Run (1);
		Assert.Equal (0.97, bar.transform.localScale.x, 0.001);
		bar.transform.localScale = new Vector3 (0.0002f, 1, 1);
		Run (1);
		// 60 frames took 0.03, so 0.0005 a frame; from 0.0002 one frame reaches -0.0003, and below
		// zero it shrinks no further.
		Assert.Equal (-0.0003, bar.transform.localScale.x, 0.00001);
	}

	[Fact]
	public void CrowdWalksToItsTargetAndStops ()
	{
		var walk = Crowd (3);
		Run (0.5f);
		// Half a second covers 2.5 of the 3 units, five a second; the next half stops exactly on
		// the target.
		Assert.Equal (2.5, walk.transform.position.z, 0.01);
		Assert.True (walk.animation.IsPlaying ("walk"));
		Run (0.5f);
		Assert.Equal (3, walk.transform.position.z);
	}

	[Fact]
	public void FigureAttacksFrom3AndDiesAt18ThenBomBlast ()
	{
		PlayerPrefs.SetString ("BomBlast", "True");
		Make ("MaxHit", 10);
		var death = Figure ();
		death.bullet = Make ("Bullet", -50);
		death.bullet.AddComponent<Rigidbody> ();
		death.bulletPosition = Make ("Gun", 2);
		death.bulletSpeed = 10;
		death.flame = Make ("Flame", -50);
		death.flamePos = death.bulletPosition.transform;
		death.y = 2;
		Run (2.9f);
		Assert.True (death.animation.IsPlaying ("idle"));
		// BomBlast, set True beforehand, is already False while the figure idles.
		Assert.Equal ("False", PlayerPrefs.GetString ("BomBlast"));
		Run (25 / 60f);
		Assert.Null (Find ("Bullet(Clone)"));
		Run (1 / 60f);
		Assert.True (death.animation.IsPlaying ("attack"));
		// The first shot comes on frame 200, that is 174 + 25 + 1; its velocity is the force times
		// the 0.02 that one AddForce applies.
		Near (new Vector3 (0, 0.2f, 8) * (10 * 0.02f), Find ("Bullet(Clone)").rigidbody.velocity);
		death.gameObject.SendMessage ("Spark");
		Near (death.flamePos.position, Find ("Flame(Clone)").transform.position);
		Run (1 / 60f);
		Assert.Null (Find ("Flame(Clone)"));
		GamePlay.isPause = true;
		death.transform.localScale = new Vector3 (1, 0.5f, 1);
		death.gameObject.SendMessage ("takeCoverFalse");
		Assert.Equal (0.5f, death.transform.localScale.y);
		GamePlay.isPause = false;
		death.gameObject.SendMessage ("takeCoverFalse");
		// Paused, takeCoverFalse leaves the y scale alone; unpaused it sets y to death.y, 2 here.
		Assert.Equal (2, death.transform.localScale.y);
		Run (14.75f);
		Assert.True (death.animation.IsPlaying ("idle"));
		Assert.True (death.Audiance.animation.IsPlaying ("death"));
		Run (0.8f);
		Assert.Null (Find ("Audiance"));
		Assert.Equal ("False", PlayerPrefs.GetString ("BomBlast"));
		Run (0.2f);
		// About 18.1 seconds in the crowd plays death, by 18.9 it is gone, and by 19.1 BomBlast is
		// True.
		Assert.Equal ("True", PlayerPrefs.GetString ("BomBlast"));
	}

	[Fact]
	public void OnePauseStopsPrefAndFlagReaders ()
	{
		Make ("GamePlay").AddComponent<GamePlay> ();
		var run = Suicider (100);
		var blast = run.gameObject.AddComponent<SuiciderExplosion> ();
		var death = Figure ();
		blast.Audiance = death.Audiance;
		blast.rend = run.gameObject.AddComponent<Renderer> ();
		var walk = Crowd (100);
		Run (1);
		Assert.Equal ("False", PlayerPrefs.GetString ("PauseClicked"));
		GamePlay.isPause = true;
		Run (1);
		Assert.Equal ("True", PlayerPrefs.GetString ("PauseClicked"));
		Assert.Equal (5, run.transform.position.z, 0.01);
		Assert.Equal (5, walk.transform.position.z, 0.01);
		Assert.True (walk.animation.IsPlaying ("idle"));
		Assert.Equal (1, blast.time, 0.02);
		// In the paused second the suicider and crowd keep the 5 they covered, the crowd idles,
		// and blast.time and time3 stay at 1.
		Assert.Equal (1, death.time3, 0.02);
	}
}
