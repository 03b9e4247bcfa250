// The start: does the engine's part for one level. It builds the scene with every script on the
// stand-in engine, runs 24 game seconds at 60 frames a second, acts as the player at set times and
// prints a status line each second.
using UnityEngine;

// Objects start at height 0 and join the scene list when constructed, so their behaviours start on
// the next Engine.Step.
GameObject Make (string name, float x = 0, float z = 0, string tag = "Untagged")
{
	var made = new GameObject (name) { tag = tag };
	made.transform.position = new Vector3 (x, 0, z);
	return made;
}
AnimationClip Clip (string name) => new AnimationClip { name = name };
// True only for an active object of exactly this name in the scene, so copies count as Name(Clone)
// and destroyed ones read False.
bool Exists (string name) => GameObject.Find (name) != null;
GameObject Animated (GameObject made)
{
	made.AddComponent<Animation> ();
	return made;
}

// Made first because each frame runs behaviours in creation order, so PauseClicked is written
// before later scripts read it.
Make ("GamePlay").AddComponent<GamePlay> ();
// The tag decides the bullet test's outcome: a hit on a Player-tagged object leaves water and
// costs 20 health, while the untagged wall gets concrete.
var player = Make ("Player", 0, 0, "Player");
Animated (Make ("PlayerSolider"));
Make ("MaxHit", 0, 0).transform.position = new Vector3 (0, 1.5f, 0);
var wall = Make ("Wall", 0, -3);

// Prefabs: plain objects that the scripts clone.
var enemyShot = Make ("EnemyShot", 0, -50);
enemyShot.AddComponent<Rigidbody> ();
// Prefabs are live objects at z -50, so this bullet's own BulletTranslate also runs each frame.
var bullet = Make ("Bullet", 0, -50);
bullet.AddComponent<Rigidbody> ();
// Clones copy this component field by field, so every bullet clone spawns these same two prefabs.
var hit = bullet.AddComponent<BulletTranslate> ();
hit.prefabwater = Make ("Water", 0, -50);
hit.prefabconcrete = Make ("Concrete", 0, -50);

var audiance = Animated (Make ("Audiance", 10, 30));
var walk = audiance.AddComponent<Audiance1Movement> ();
walk.Audiance = audiance;
walk.Target = Make ("AudianceTarget", 10, 10);

var figure = Animated (Make ("Figure", 5, 20));
figure.AddComponent<CapsuleCollider> ();
var death = figure.AddComponent<AudianceDeath> ();
death.model = figure.transform;
death.idleAnim = Clip ("idle");
death.attackAnim = Clip ("attack");
death.bullet = bullet;
death.bulletPosition = figure;
death.bulletSpeed = 50;
death.flame = Make ("Flame", 0, -50);
death.flamePos = figure.transform;
death.Audiance = audiance;
// takeCoverFalse at two seconds sets the y scale to this value when unpaused, as the figure test
// shows with 2, so the log there prints 1.
death.y = 1;

// In the suicider test it runs five units a second once GamePlay writes PauseClicked, and one a
// second after HeadHit.
var suicider = Animated (Make ("Suicider", 0, 100));
var run = suicider.AddComponent<AnimationSuicider> ();
run.Suicider = suicider;
run.target = Make ("SuiciderTarget", 0, 5).transform;
var blast = suicider.AddComponent<SuiciderExplosion> ();
blast.ExplosionPrefab = Make ("Explosion", 0, -50);
blast.Suicider = suicider;
blast.Audiance = audiance;
blast.rend = suicider.AddComponent<Renderer> ();

// In the tag theory an Enemy1 walks toward the player at two units a second from 10 away and
// attacks in place from 6.
var soldier = Animated (Make ("Soldier", 0, 20, "Enemy1"));
var ai = soldier.AddComponent<EnemyAI> ();
ai.Player_Model = player.transform;
ai.Enemy_Model = soldier.transform;
ai.attackdistance = 30;
ai.attackAnim = Clip ("attack");
ai.Walking = Clip ("Walking");
ai.flame = Make ("MuzzleFlame", 0, 20);
ai.flamePos = soldier.transform;
ai.sphere = enemyShot;

// At four seconds the player comes to 9 from here; the zombie test shows that one frame within 10
// swaps patrol for the AI script for good.
var zombie = Make ("Zombie", 15).AddComponent<CodeActivation> ();
zombie.patrolScript = zombie.gameObject.AddComponent<PatrolBehavior> ();
zombie.AIscript = zombie.gameObject.AddComponent<StaticEnemyAI> ();
zombie.AIscript.enabled = false;
zombie.enemy = zombie.transform;
zombie.player = player.transform;

// The first frame turns patrol on and the attack script off; the frame with Gun.AttackBool set
// swaps them and prints Activated.
var marine = Make ("Marine", -10, 30).AddComponent<ActivationCodeHitDownc> ();
marine.PatrolBehaviorVar = marine.gameObject.AddComponent<EnemyTranslate1> ();
marine.TestingAI_stand_var = marine.gameObject.AddComponent<MarineTroopHitDownToRunc> ();

var circler = Animated (Make ("Circler", 20, 20)).AddComponent<RotateEnemy> ();
circler.model = circler.gameObject;
circler.Anim_walk = Clip ("walk");
var turret = Make ("Turret", -40, 50);
turret.AddComponent<RotatetowardsTarget> ();

var apache = Make ("Apache", 0, 40).AddComponent<ApacheRotate> ();
var rotor = Make ("BackWing", 0, 36).AddComponent<BackWingScript> ();
var bulb = Make ("Flash").AddComponent<Light> ();
var lighting = bulb.gameObject.AddComponent<Lighting> ();
lighting.flashFlg = true;
lighting.lighting = 0.1f;
var bar = Make ("HealthBar").AddComponent<AudanceHealthReduction> ();
var camera = Make ("Main Camera", 0, -5);
camera.AddComponent<Camera> ();
camera.AddComponent<CameraInfo> ();
camera.AddComponent<AS_ActionCamera> ();

void Shoot (GameObject target)
{
	var shot = (GameObject)Object.Instantiate (bullet, new Vector3 (0, 1, 1), Quaternion.identity);
	// The contact point is left at (0, 0, 0), so the water or concrete clone appears at the
	// origin.
	shot.SendMessage ("OnCollisionEnter", new Collision { gameObject = target, contacts = new [] { new ContactPoint { normal = Vector3.up } } });
	Debug.Log ($"  a bullet hits {target.name}: water {Exists ("Water(Clone)")} concrete {Exists ("Concrete(Clone)")} MAX_HEALTH {FireButton.MAX_HEALTH}");
}

// Events run before Engine.Step, so the frame each case names already sees its change.
for (var frame = 1; frame <= 24 * 60; frame++) {
	switch (frame) {
	case 2 * 60:
		figure.transform.localScale = new Vector3 (1, 0.5f, 1);
		figure.SendMessage ("takeCoverFalse");
		figure.SendMessage ("Spark");
		soldier.SendMessage ("InstantiateBullet");
		Debug.Log ($"  events: takeCoverFalse, y scale {figure.transform.localScale.y}; Spark, flame {Exists ("Flame(Clone)")}; InstantiateBullet");
		break;
	case 4 * 60:
		player.transform.position = new Vector3 (6, 0, 0);
		Debug.Log ("  the player walks to (6, 0, 0), within 10 of the zombie");
		break;
	case 6 * 60:
	case 7 * 60:
		// PauseClicked reads True from frame 360 through 419, one second.
		GamePlay.isPause = frame == 6 * 60;
		Debug.Log (GamePlay.isPause ? "  pause" : "  resume");
		break;
	case 9 * 60:
	case 9 * 60 + 1:
		Gun.AttackBool = frame == 9 * 60;
		if (Gun.AttackBool)
			Debug.Log ("  the player attacks the marine: Gun.AttackBool for one frame");
		break;
	case 12 * 60:
		Shoot (player);
		break;
	case 13 * 60:
		Shoot (wall);
		break;
	}
	// The turret test sees half a radian per call after one 0.25-second step.
	RotatetowardsTarget.rotateTowardPoint (suicider, turret);
	Engine.Step (1 / 60f);
	if (frame % 60 == 0)
		Debug.Log ($"{frame / 60,2}s suicider {suicider.transform.position} HeadHit {PlayerPrefs.GetString ("HeadHit")} BomBlast {PlayerPrefs.GetString ("BomBlast")} blast {Exists ("Explosion(Clone)")}"
			+ $" | shots: soldier {Exists ("EnemyShot(Clone)")} figure {Exists ("Bullet(Clone)")} | crowd {audiance.transform.position} {Exists ("Audiance")} | AI: zombie {zombie.AIscript.enabled} marine {marine.TestingAI_stand_var.enabled}"
			+ $" | soldier {soldier.transform.position} circler {circler.transform.position} turret {turret.transform.forward} rotor {rotor.transform.forward} | bar {bar.transform.localScale.x:F3} light {bulb.intensity:F2} apache {apache.transform.position}");
}
