/*
 * Each test builds a small scene, steps it in frames of 1/60 second and checks positions,
 * directions, animations, prefs and clones; prefabs sit at z -50 and clones are found by their
 * (Clone) names, so the two are told apart.
 */
using UnityEngine;
using Xunit;

// The jobs of the suicider, the enemies and their bullets, the light and the turret.
public class SuiciderAndEnemyTests : SceneTests
{
	[Fact]
	public void SuiciderRunsOnlyWhenUnpausedAndSlowsOnceHit ()
	{
		var run = Suicider (20);
		Run (1);
		Assert.Equal (0, run.transform.position.z);
		// Without GamePlay, PauseClicked is empty rather than False, and the suicider neither
		// moves nor runs its animation.
		Assert.Equal (0, run.animation ["run"].speed);
		Make ("GamePlay").AddComponent<GamePlay> ();
		PlayerPrefs.SetString ("BomBlast", "True");
		Run (1);
		Assert.Equal (5, run.transform.position.z, 0.01);
		Assert.True (run.animation.IsPlaying ("run"));
		// With GamePlay writing False and BomBlast set, it covers 5 in a second and resets
		// BomBlast; after HeadHit it covers 1.
		Assert.Equal ("False", PlayerPrefs.GetString ("BomBlast"));
		PlayerPrefs.SetString ("HeadHit", "True");
		Run (1);
		Assert.Equal (6, run.transform.position.z, 0.01);
	}

	[Fact]
	public void SuiciderBlastsFrom19AndEndsTheGameAt21 ()
	{
		Make ("GamePlay").AddComponent<GamePlay> ();
		var suicider = Make ("Suicider", 7);
		var blast = suicider.AddComponent<SuiciderExplosion> ();
		blast.ExplosionPrefab = Make ("Explosion", -50);
		blast.Suicider = suicider;
		blast.Audiance = Make ("Audiance");
		blast.rend = suicider.AddComponent<Renderer> ();
		Run (18.05f);
		Assert.Equal ("True", PlayerPrefs.GetString ("HeadHit"));
		Assert.Null (Find ("Explosion(Clone)"));
		Run (1);
		Near (suicider.transform.position, Find ("Explosion(Clone)").transform.position);
		// Renaming the clone lets the next Find show that no second explosion follows.
		Find ("Explosion(Clone)").name = "Blast";
		Run (1 / 60f);
		Assert.Null (Find ("Explosion(Clone)"));
		Assert.False (blast.Audiance.activeSelf || blast.rend.enabled);
		// The crowd and renderer go off with the blast, but BomBlast is written only within the
		// next two seconds.
		Assert.Equal ("", PlayerPrefs.GetString ("BomBlast"));
		Run (2);
		Assert.Equal ("True", PlayerPrefs.GetString ("BomBlast"));
	}

	[Fact]
	public void BulletLeavesWaterOnThePlayerAndConcreteElsewhere ()
	{
		var player = Make ("Player", 0, "Player");
		var soldier = Make ("PlayerSolider");
		soldier.AddComponent<Animation> ();
		var bullet = Make ("Bullet", 10);
		var hit = bullet.AddComponent<BulletTranslate> ();
		hit.prefabwater = Make ("Water", -50);
		hit.prefabconcrete = Make ("Concrete", -50);
		var other = Object.Instantiate (bullet, bullet.transform.position, Quaternion.identity);
		Run (1 / 60f);
		// One frame tips forward about 11 degrees up from -z, as atan (0.196 / 0.981) ≈ 11.3
		// degrees.
		Near (new Vector3 (0, 0.196f, -0.981f), bullet.transform.forward);
		// MAX_HEALTH is static and not reset between tests, so only the change from here is
		// checked.
		var health = FireButton.MAX_HEALTH;
		var contact = new ContactPoint { point = new Vector3 (1, 2, 3), normal = new Vector3 (1, 0, 0) };
		bullet.SendMessage ("OnCollisionEnter", new Collision { gameObject = player, contacts = new [] { contact } });
		var water = Find ("Water(Clone)").transform;
		Near (contact.point, water.position);
		Near (contact.normal, water.TransformDirection (Vector3.up));
		Assert.True (soldier.animation.IsPlaying ("RunJump"));
		// A hit on the Player-tagged object puts water at the contact point with its up along the
		// normal and costs 20 health.
		Assert.Equal (health - 20, FireButton.MAX_HEALTH);
		Assert.Null (Find ("Bullet"));
		Run (0.25f);
		Assert.Null (Find ("Water(Clone)"));
		((GameObject)other).SendMessage ("OnCollisionEnter", new Collision { gameObject = soldier, contacts = new [] { contact } });
		// Any other target gets concrete; the clone is destroyed and no health is lost.
		Near (contact.point, Find ("Concrete(Clone)").transform.position);
		Assert.Null (Find ("Bullet(Clone)"));
		Assert.Equal (health - 20, FireButton.MAX_HEALTH);
	}

	[Fact]
	public void ZombieSwapsToItsAttackScriptOnceThePlayerIsNear ()
	{
		PlayerPrefs.SetInt ("Music", 3);
		var zombie = Make ("Zombie");
		var code = zombie.AddComponent<CodeActivation> ();
		code.patrolScript = zombie.AddComponent<PatrolBehavior> ();
		code.AIscript = zombie.AddComponent<StaticEnemyAI> ();
		code.AIscript.enabled = false;
		code.enemy = zombie.transform;
		code.player = Make ("Player", 20).transform;
		Run (1 / 60f);
		// The first frame sets Music to 0 whatever it held.
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		Assert.True (code.patrolScript.enabled);
		code.player.position = new Vector3 (0, 0, 10);
		Run (1 / 60f);
		code.player.position = new Vector3 (0, 0, 30);
		Run (1 / 60f);
		// One frame at exactly 10 is enough, and the swap holds once the player leaves to 30.
		Assert.False (code.patrolScript.enabled);
		Assert.True (code.AIscript.enabled);
	}

	static EnemyAI Enemy (string tag, float z)
	{
		var enemy = Make ("Enemy", z, tag);
		enemy.AddComponent<Animation> ().Play ("idle");
		var ai = enemy.AddComponent<EnemyAI> ();
		ai.Player_Model = Make ("Player").transform;
		ai.Enemy_Model = enemy.transform;
		ai.attackdistance = 20;
		ai.attackAnim = Clip ("attack");
		ai.CrouchEnemyAnim = Clip ("crouch");
		ai.Walking = Clip ("walk");
		ai.flame = Make ("Flame");
		ai.flamePos = enemy.transform;
		ai.sphere = Make ("Sphere", -50);
		ai.sphere.AddComponent<Rigidbody> ();
		return ai;
	}

	[Fact]
	public void EnemyFacesThePlayerAndFiresOnEvery30thFrame ()
	{
		var ai = Enemy ("Enemy2", 10);
		Run (29 / 60f);
		Assert.True (ai.animation.IsPlaying ("attack"));
		Near (new Vector3 (0, 0, -1), ai.transform.forward);
		// After 29 frames it already attacks and faces the player at the origin, but fires only on
		// frame 30.
		Assert.Null (Find ("Sphere(Clone)"));
		Run (1 / 60f);
		var shot = Find ("Sphere(Clone)");
		Near (ai.transform.position, shot.transform.position);
		Near (new Vector3 (0, -0.5f, -20), shot.rigidbody.velocity);
		Assert.True (ai.flame.activeSelf);
		Run (1 / 60f);
		Assert.False (ai.flame.activeSelf);
		ai.Player_Model.position = new Vector3 (0, 0, 100);
		Run (3);
		// With the player 90 away, beyond 20, earlier shots have expired after 3 seconds and none
		// follow.
		Assert.Null (Find ("Sphere(Clone)"));
		ai.gameObject.SendMessage ("InstantiateBullet");
		// A shot fired by hand out of range gets no velocity and still expires within a second.
		Near (new Vector3 (0, 0, 0), Find ("Sphere(Clone)").rigidbody.velocity);
		Run (1);
		Assert.Null (Find ("Sphere(Clone)"));
	}

	// Each tag has its own animation; an enemy playing a death animation neither animates nor fires.
	[Theory]
	[InlineData ("Enemy", 10, "idle", "crouch", 10, true)]
	[InlineData ("Enemy1", 10, "idle", "walk", 9, true)]
	[InlineData ("Enemy1", 6, "idle", "attack", 6, true)]
	[InlineData ("Soldier", 10, "idle", "idle", 10, true)]
	[InlineData ("Enemy2", 10, "soldierDieFront", "soldierDieFront", 10, false)]
	public void EnemyAttackFollowsItsTag (string tag, float z, string playing, string plays, float endZ, bool fires)
	{
		var ai = Enemy (tag, z);
		ai.animation.Play (playing);
		Run (0.5f);
		// Enemy crouches, Enemy1 walks a unit from 10 but attacks in place from 6, Soldier idles,
		// and a dying enemy keeps its death animation and never fires.
		Assert.True (ai.animation.IsPlaying (plays));
		Assert.Equal (endZ, ai.transform.position.z, 0.01);
		Assert.Equal (fires, Find ("Sphere(Clone)") != null);
	}

	[Fact]
	public void LightStaysOffForFlashTimerThenFades ()
	{
		var flash = Make ("Flash");
		var bulb = flash.AddComponent<Light> ();
		var lighting = flash.AddComponent<Lighting> ();
		lighting.flashFlg = true;
		lighting.lighting = 0.5f;
		Run (0.25f);
		Assert.False (bulb.enabled);
		Run (0.1f);
		Assert.True (bulb.enabled);
		Run (1);
		// Off for the first quarter second, on by 0.35 and near 0.5 a second later; by 3.35 the
		// fade has ended at or below zero.
		Assert.Equal (0.5, bulb.intensity, 0.03);
		Run (2);
		var end = bulb.intensity;
		Run (1);
		Assert.True (end <= 0 && end == bulb.intensity);
	}

	[Fact]
	public void CirclingEnemyWalksALapIn18Seconds ()
	{
		var walker = Make ("Walker");
		walker.AddComponent<Animation> ();
		var circle = walker.AddComponent<RotateEnemy> ();
		circle.model = walker;
		circle.Anim_walk = Clip ("walk");
		Run (9);
		// Half a lap leaves it 5.73 from its start, so a lap of π × 5.73 ≈ 18 units takes 18
		// seconds.
		Near (new Vector3 (-5.73f, 0, 0), walker.transform.position);
		Assert.True (walker.animation.IsPlaying ("walk"));
		Run (9);
		Near (new Vector3 (0, 0, 0), walker.transform.position);
	}

	[Fact]
	public void TurnTowardTurnsAtMostTwoRadiansPerSecond ()
	{
		var target = Make ("Target");
		target.transform.position = new Vector3 (10, 0, 0);
		var turret = Make ("Turret");
		Engine.Step (0.25f);
		RotatetowardsTarget.rotateTowardPoint (target, turret);
		// Half a radian from +z toward +x gives (sin 0.5, 0, cos 0.5) = (0.479, 0, 0.878).
		Near (new Vector3 (0.479f, 0, 0.878f), turret.transform.forward);
		for (var frame = 0; frame < 3; frame++)
			RotatetowardsTarget.rotateTowardPoint (target, turret);
		// The remaining π/2 - 0.5 ≈ 1.07 radians take three more calls and stop on +x without
		// overshooting.
		Near (new Vector3 (1, 0, 0), turret.transform.forward);
	}
}
