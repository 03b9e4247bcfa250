// The start: does the engine's part for one level. It builds the scene with every script on the
// stand-in engine, runs 24 game seconds at 60 frames a second, acts as the player at set times and
// prints a status line each second.
using UnityEngine;

GameObject Make (string name, float x, float y, float z, string tag = "Untagged")
{
	var made = new GameObject (name) { tag = tag };
	made.transform.position = new Vector3 (x, y, z);
	return made;
}
AnimationClip Clip (string name) => new AnimationClip { name = name };
bool Exists (string name) => GameObject.Find (name) != null;

Make ("GamePlay", 0, 0, 0).AddComponent<GamePlay> ();
var player = Make ("Player", 0, 0, 0, "Player");
Make ("PlayerSolider", 0, 0, 0).AddComponent<Animation> ();
Make ("MaxHit", 0, 1.5f, 0);
var wall = Make ("Wall", 0, 0, -3);

// Prefabs: plain objects that the scripts clone.
var explosion = Make ("Explosion", 0, -50, 0);
var flame = Make ("Flame", 0, -50, 0);
var enemyShot = Make ("EnemyShot", 0, -50, 0);
enemyShot.AddComponent<Rigidbody> ();
var bullet = Make ("Bullet", 0, -50, 0);
bullet.AddComponent<Rigidbody> ();
var hit = bullet.AddComponent<BulletTranslate> ();
hit.prefabwater = Make ("Water", 0, -50, 0);
hit.prefabconcrete = Make ("Concrete", 0, -50, 0);

var audiance = Make ("Audiance", 10, 0, 30);
audiance.AddComponent<Animation> ();
var walk = audiance.AddComponent<Audiance1Movement> ();
walk.Audiance = audiance;
walk.Target = Make ("AudianceTarget", 10, 0, 10);

var figure = Make ("Figure", 5, 0, 20);
figure.AddComponent<Animation> ();
figure.AddComponent<CapsuleCollider> ();
var death = figure.AddComponent<AudianceDeath> ();
death.model = figure.transform;
death.idleAnim = Clip ("idle");
death.attackAnim = Clip ("attack");
death.bullet = bullet;
death.bulletPosition = figure;
death.bulletSpeed = 50;
death.flame = flame;
death.flamePos = figure.transform;
death.Audiance = audiance;
death.y = 1;

var suicider = Make ("Suicider", 0, 0, 100);
suicider.AddComponent<Animation> ();
var run = suicider.AddComponent<AnimationSuicider> ();
run.Suicider = suicider;
run.target = Make ("SuiciderTarget", 0, 0, 5).transform;
var blast = suicider.AddComponent<SuiciderExplosion> ();
blast.ExplosionPrefab = explosion;
blast.Suicider = suicider;
blast.Audiance = audiance;
blast.rend = suicider.AddComponent<Renderer> ();

var soldier = Make ("Soldier", 0, 0, 20, "Enemy1");
soldier.AddComponent<Animation> ();
var ai = soldier.AddComponent<EnemyAI> ();
ai.Player_Model = player.transform;
ai.Enemy_Model = soldier.transform;
ai.attackdistance = 30;
ai.attackAnim = Clip ("attack");
ai.Walking = Clip ("Walking");
ai.flame = Make ("MuzzleFlame", 0, 1, 20);
ai.flamePos = soldier.transform;
ai.sphere = enemyShot;

var zombie = Make ("Zombie", 15, 0, 0);
var zombieCode = zombie.AddComponent<CodeActivation> ();
zombieCode.patrolScript = zombie.AddComponent<PatrolBehavior> ();
zombieCode.AIscript = zombie.AddComponent<StaticEnemyAI> ();
zombieCode.AIscript.enabled = false;
zombieCode.enemy = zombie.transform;
zombieCode.player = player.transform;

var marine = Make ("Marine", -10, 0, 30).AddComponent<ActivationCodeHitDownc> ();
marine.PatrolBehaviorVar = marine.gameObject.AddComponent<EnemyTranslate1> ();
marine.TestingAI_stand_var = marine.gameObject.AddComponent<MarineTroopHitDownToRunc> ();

var circler = Make ("Circler", 20, 0, 20);
var circle = circler.AddComponent<RotateEnemy> ();
circle.model = circler;
circle.Anim_walk = Clip ("walk");
circler.AddComponent<Animation> ();
var turret = Make ("Turret", -40, 0, 50);
turret.AddComponent<RotatetowardsTarget> ();

var apache = Make ("Apache", 0, 0, 40).AddComponent<ApacheRotate> ();
var rotor = Make ("BackWing", 0, 2, 36).AddComponent<BackWingScript> ();
var flash = Make ("Flash", 0, 5, 0);
var bulb = flash.AddComponent<Light> ();
flash.AddComponent<Lighting> ().flashFlg = true;
flash.GetComponent<Lighting> ().lighting = 0.1f;
var bar = Make ("HealthBar", 0, 0, 0).AddComponent<AudanceHealthReduction> ();
var camera = Make ("Main Camera", 0, 2, -5);
camera.AddComponent<Camera> ();
camera.AddComponent<CameraInfo> ();
camera.AddComponent<AS_ActionCamera> ();

void Shoot (GameObject target)
{
	var shot = (GameObject)Object.Instantiate (bullet, new Vector3 (0, 1, 1), Quaternion.identity);
	shot.name = "Shot";
	shot.SendMessage ("OnCollisionEnter", new Collision { gameObject = target, contacts = new [] { new ContactPoint { point = new Vector3 (0, 1, 0), normal = Vector3.up } } });
	Debug.Log ($"  bullet hits {target.name}: water {Exists ("Water(Clone)")}, concrete {Exists ("Concrete(Clone)")}, shot left {Exists ("Shot")}, MAX_HEALTH {FireButton.MAX_HEALTH}");
}

for (var frame = 1; frame <= 24 * 60; frame++) {
	switch (frame) {
	case 2 * 60:
		figure.transform.localScale = new Vector3 (1, 0.5f, 1);
		figure.SendMessage ("takeCoverFalse");
		figure.SendMessage ("Spark");
		soldier.SendMessage ("InstantiateBullet");
		Debug.Log ($"  events: takeCoverFalse sets the figure's y scale to {figure.transform.localScale.y}; Spark leaves a flame {Exists ("Flame(Clone)")}; InstantiateBullet leaves a still shot {Exists ("EnemyShot(Clone)")}");
		break;
	case 4 * 60:
		player.transform.position = new Vector3 (6, 0, 0);
		Debug.Log ("  the player walks to (6, 0, 0), within 10 of the zombie");
		break;
	case 6 * 60:
	case 7 * 60:
		GamePlay.isPause = frame == 6 * 60;
		Debug.Log (GamePlay.isPause ? "  pause" : "  resume");
		break;
	case 9 * 60:
		Gun.AttackBool = true;
		Debug.Log ("  the player attacks the marine (Gun.AttackBool true for one frame)");
		break;
	case 9 * 60 + 1:
		Gun.AttackBool = false;
		break;
	case 12 * 60:
		Shoot (player);
		break;
	case 13 * 60:
		Shoot (wall);
		break;
	}
	RotatetowardsTarget.rotateTowardPoint (suicider, turret);
	Engine.Step (1 / 60f);
	if (frame % 60 == 0)
		Debug.Log ($"{frame / 60,2}s suicider {suicider.transform.position} run {suicider.animation ["run"].speed} HeadHit {PlayerPrefs.GetString ("HeadHit")} BomBlast {PlayerPrefs.GetString ("BomBlast")} explosion {Exists ("Explosion(Clone)")}"
			+ $" | soldier {soldier.transform.position} shot {Exists ("EnemyShot(Clone)")} | figure shot {Exists ("Bullet(Clone)")} crowd {audiance.transform.position} shown {Exists ("Audiance")}"
			+ $" | zombie AI {zombieCode.AIscript.enabled} marine attack {marine.TestingAI_stand_var.enabled} | circler {circler.transform.position} turret {turret.transform.forward}"
			+ $" | bar {bar.transform.localScale.x:F3} light {bulb.intensity:F2} apache {apache.transform.position} rotor {rotor.transform.forward}");
}
