/*
 * Drives enemy scripts through simulated frames and checks their patrols, firing bands, bullet
 * speeds, hit counts, removal and scoring. Each test builds a small scene with a Score object, a
 * "Player"-tagged target and an enemy made by Enemy. Wire fills that enemy's empty prefab,
 * Rigidbody and Transform fields, and each prefab it makes carries Fired, so the copies spawned
 * from it land in Fired.all. Shots, Speeds and Copies read that shared static list to count
 * bullets, muzzle flashes and explosions. Helpers that rerun a scenario for several types call
 * Engine.Reset and clear Fired.all first, because both outlast a single scenario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Notes each copy made of a wired prefab.
public class Fired : MonoBehaviour
{
	/// <summary>
	/// Static, so it also sees copies the test never holds a reference to; the constructor and
	/// every rerun helper clear it before building a scene.
	/// </summary>
	public static readonly List<GameObject> all = new List<GameObject>();

	void Awake()
	{
		all.Add(gameObject);
	}
}

public class EnemyTests : Scene
{
	/// <summary>
	/// Reassigned whenever a scenario resets the engine, so the asserts read the score object of
	/// the current run.
	/// </summary>
	score Scorer;
	GameObject Target;

	public EnemyTests()
	{
		Fired.all.Clear();
		Scorer = Add<score>("Score");
		// Named and tagged "Player"; this is the object the enemies are expected to aim at, and
		// its distance chooses the firing band.
		Target = Obj("Player", "Player");
	}

	// Gives a script's empty Inspector fields as a scene would: prefabs for its objects and a
	// bullet prefab for its Rigidbody, named by the field.
	static T Wire<T>(T script) where T : Component
	{
		// GetFields returns only public fields, and only those still null are filled, so anything
		// a test set beforehand is kept.
		foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
		{
			if (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Rigidbody))
			{
				var prefab = Engine.Prefab(field.Name);
				prefab.AddComponent<Fired>();
				// A GameObject field gets the prefab itself; a Rigidbody field gets a body added
				// to the prefab, which is how Shots later tells bullets apart from flashes and
				// explosions.
				field.SetValue(script, field.FieldType == typeof(GameObject) ? prefab : prefab.AddComponent<Rigidbody>());
			}
			else if (field.FieldType == typeof(Transform))
			{
				// A Transform field becomes a new scene object named after the field, such as a
				// gun's muzzle point.
				field.SetValue(script, Obj(field.Name).transform);
			}
		}
		return script;
	}

	static T Enemy<T>(string tag = "Untagged") where T : MonoBehaviour, new()
	{
		// Named "Enemy" so ship tests can find it with GameObject.Find; the Animation and
		// BoxCollider are added before Wire, and the tests later read animation states and the
		// collider's enabled flag.
		var enemy = Add<T>("Enemy", tag);
		enemy.gameObject.AddComponent<Animation>();
		enemy.gameObject.AddComponent<BoxCollider>();
		return Wire(enemy);
	}

	static void Hit(Component enemy, int times)
	{
		// All hits arrive within the same frame, so a call such as Hit(tank, 13) stands for
		// thirteen bullets landing at once.
		for (int i = 0; i < times; i++)
		{
			enemy.gameObject.SendMessage("HitByBullet");
		}
	}

	static Rigidbody[] Shots()
	{
		// Bullets are the registered copies that have a Rigidbody; flashes and explosions have
		// none.
		return Fired.all.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null).ToArray();
	}

	static float[] Speeds()
	{
		// Rounded to three places so speeds built from normalized directions compare exactly with
		// values such as 48.
		return Shots().Select(b => (float)System.Math.Round(b.velocity.magnitude, 3)).ToArray();
	}

	// Copies of a wired prefab that are not bullets.
	static int Copies(string name)
	{
		// A copy counts when its name is the field name plus "(Clone)" and it has no Rigidbody;
		// for example a Muzzle field yields "Muzzle(Clone)" copies.
		return Fired.all.Count(g => g.name == name + "(Clone)" && g.GetComponent<Rigidbody>() == null);
	}

	/// <summary>
	/// Takes one soldier type through patrol, firing just inside its range, holding fire just
	/// outside it, dying and removal. The three patrol points sit at (20, 0, 0), (20, 0, 20) and
	/// (0, 0, 20).
	/// </summary>
	void Soldier<T>(float range, string walk, string fire, string die, float removal, Func<bool> firing) where T : MonoBehaviour, new()
	{
		Engine.Reset();
		Fired.all.Clear();
		Scorer = Add<score>("Score");
		Target = Obj("Player", "Player", x: -200);
		var soldier = Enemy<T>();
		var animation = soldier.GetComponent<Animation>();
		for (int i = 1; i <= 3; i++)
		{
			typeof(T).GetField("point" + i).SetValue(soldier, Obj("point" + i, x: i == 3 ? 0 : 20, z: i == 1 ? 0 : 20));
		}
		Run(1f);
		Assert.True(animation.IsPlaying(walk), typeof(T).Name);
		Assert.Equal(3f, soldier.transform.position.x, 1);
		Assert.False(firing());
		// Half a unit past the range along -x must not fire, half a unit inside must; with range
		// 90 the player stands 90.5 and then 89.5 away, and the soldier must turn to face -x.
		Target.transform.position = soldier.transform.position + new Vector3(-range - 0.5f, 0, 0);
		Engine.Frame(0.1f);
		Assert.False(firing());
		Target.transform.position = soldier.transform.position + new Vector3(-range + 0.5f, 0, 0);
		Engine.Frame(0.1f);
		Assert.True(firing(), typeof(T).Name);
		Assert.True(animation.IsPlaying(fire));
		Assert.Equal(new Vector3(-1, 0, 0), soldier.transform.forward);
		Target.transform.position = soldier.transform.position + new Vector3(-range - 3, 0, 0);
		Engine.Frame(0.1f);
		Assert.False(firing(), typeof(T).Name);
		// The first hit starts the dying animation; the second hit, sent while it plays, must not
		// add score or count again, hence 100 and 1 at the end.
		Hit(soldier, 1);
		// removal - 0.2 seconds must leave it still dying, and 0.4 more passes the removal time,
		// so by then it is destroyed.
		Run(removal - 0.2f);
		Assert.True(animation.IsPlaying(die));
		Assert.False(firing());
		Hit(soldier, 1);
		Run(0.4f);
		Assert.True(soldier == null, typeof(T).Name);
		Assert.Equal(100, Scorer.GameScore);
		Assert.Equal(1, Scorer.count);
	}

	[Fact]
	public void SoldiersPatrolFireWithinRangeAndDieOnOneHit()
	{
		Soldier<jComandoBehaviour3>(90, "Walking", "Fire_standing", "Daying_on_belt", 1.5f, () => jComandoBehaviour3.isfiring);
		Soldier<JComandoBehavior4>(80, "Walking", "Fire_standing", "Daying_on_belt", 1.5f, () => JComandoBehavior4.isfiring);
		Soldier<flamebehaviour2>(90, "MFT_Cautious_walkOrFireStright", "MFT_Fire_standing", "MFT_Daying_on_belt", 2f, () => flamebehaviour2.isfiring);
		Soldier<flamebehaviour3>(90, "MFT_Cautious_walkOrFireStright", "MFT_Fire_standing", "MFT_Daying_on_belt", 2f, () => flamebehaviour3.isfiring);
		Soldier<flamebehaviour4>(90, "MFT_Cautious_walkOrFireStright", "MFT_Fire_standing", "MFT_Daying_on_belt", 2f, () => flamebehaviour4.isfiring);
	}

	[Fact]
	public void APatrolGoesRoundItsThreePoints()
	{
		Target.transform.position = new Vector3(-500, 0, 0);
		var soldier = Enemy<jComandoBehaviour3>();
		soldier.point1 = Obj("point1", x: 20);
		soldier.point2 = Obj("point2", x: 20, z: 20);
		soldier.point3 = Obj("point3", z: 20);
		var visited = new List<int> { 1 };
		// Records each change of movepoint over 30 seconds; the first five entries must run 1, 2,
		// 3, 1, 2, showing the patrol wraps back to point1.
		for (int i = 0; i < 300; i++)
		{
			Engine.Frame(0.1f);
			if (soldier.movepoint != visited.Last())
			{
				visited.Add(soldier.movepoint);
			}
		}
		Assert.Equal(new[] { 1, 2, 3, 1, 2 }, visited.Take(5));
	}

	// The enemy B with its gun S and the player at that point: the speed of the first bullet,
	// which comes no sooner than first; 0 when none comes.
	float FirstShot<B, S>(Vector3 player, float first) where B : MonoBehaviour, new() where S : MonoBehaviour, new()
	{
		Engine.Reset();
		Fired.all.Clear();
		Add<score>("Score");
		Obj("Player", "Player").transform.position = player;
		// The gun script S goes on the same object as the enemy and is wired separately, giving it
		// its own Muzzle and bullet prefabs.
		Wire(Enemy<B>().gameObject.AddComponent<S>());
		// No bullet may exist at first - 0.1 seconds; by first + 0.1 each bullet must have come
		// with exactly one muzzle flash.
		Run(first - 0.1f);
		Assert.Empty(Shots());
		Run(0.2f);
		Assert.Equal(Shots().Length, Copies("Muzzle"));
		// Single fails if more than one bullet came; with none the speed is reported as 0.
		return Speeds().DefaultIfEmpty(0f).Single();
	}

	[Fact]
	public void SoldiersShootersFireAtTheirSoldiersTarget()
	{
		Assert.Equal(48f, FirstShot<jComandoBehaviour3, jComandoSoot3>(new Vector3(-50, 0, 0), 2f));
		// Shots still holds the last scenario's bullet: the player at x -50 gives a velocity of 48
		// straight along -x.
		Assert.Equal(new Vector3(-48, 0, 0), Shots()[0].velocity);
		Assert.Equal(48f, FirstShot<JComandoBehavior4, jComandoSoot4>(new Vector3(-50, 0, 0), 4f));
		Assert.Equal(48f, FirstShot<flamebehaviour2, jComandoShoot2>(new Vector3(-50, 0, 0), 4f));
	}

	[Fact]
	public void SoldiersBulletSpeedFollowsTheRangeBand()
	{
		// Player distance against expected first-bullet speed: at 88 nothing is fired, and closer
		// bands give 75, 55, 48, 25 and 10.
		foreach (var (distance, speed) in new[] { (88f, 0f), (80f, 75f), (65f, 55f), (50f, 48f), (30f, 25f), (10f, 10f) })
		{
			Assert.Equal(speed, FirstShot<jComandoBehaviour3, jComandoSoot3>(new Vector3(-distance, 0, 0), 2f));
		}
	}

	[Fact]
	public void PrefabSoldierWakesNearFiresEachSecondAndFallsAfterTwoHits()
	{
		Target.transform.position = new Vector3(-30, 0, 0);
		var soldier = Enemy<soliderprefab>();
		var animator = soldier.gameObject.AddComponent<Animator>();
		// At 30 units the soldier must stay asleep with its Animator off and no shots; at 15 it
		// wakes and, within 3.05 seconds, fires three bullets at 24.
		Run(2f);
		Assert.False(animator.enabled || soliderprefab.isnear);
		Assert.Empty(Shots());
		Target.transform.position = new Vector3(-15, 0, 0);
		Run(3.05f);
		Assert.True(animator.enabled && soliderprefab.isnear);
		Assert.Equal(new[] { 24f, 24f, 24f }, Speeds());
		// A "Player"-tagged object touching the soldier must be destroyed, and no fourth bullet
		// may come in the following two seconds.
		var shot = Obj("shot", "Player");
		Engine.Collide(soldier.gameObject, shot);
		Run(2f);
		Assert.True(shot == null);
		Assert.Equal(3, Shots().Length);
		// The second such collision removes the soldier, leaves one "ga" copy and clears the
		// shared isnear flag.
		Engine.Collide(soldier.gameObject, Obj("shot", "Player"));
		Engine.Frame(0.1f);
		Assert.True(soldier == null);
		Assert.Equal(1, Copies("ga"));
		Assert.False(soliderprefab.isnear);
	}

	[Fact]
	public void TanksFaceThePlayerFireAndExplodeOnTheFifteenthHit()
	{
		// Player 45 ahead on z: the tank must face +z and be firing by 1.4 seconds, yet its first
		// bullet, at 48, appears only between 1.4 and 1.6.
		Target.transform.position = new Vector3(0, 0, 45);
		var tank = Enemy<Level2TankBehaviour>();
		Wire(tank.gameObject.AddComponent<Level2TankShoot>());
		Run(1.4f);
		Assert.True(Level2TankBehaviour.isfiring1);
		Assert.Equal(Vector3.forward, tank.transform.forward);
		Assert.Empty(Shots());
		Run(0.2f);
		Assert.Equal(new[] { 48f }, Speeds());
		// After a hit it fires beyond 50 too.
		Hit(tank, 1);
		// At 80 units, beyond the unhit band, the second bullet comes at 73.
		Target.transform.position = new Vector3(0, 0, 80);
		Run(2.1f);
		Assert.Equal(new[] { 48f, 73f }, Speeds());
		// Fourteen hits in all leave no explosion-style bullet copy; the fifteenth makes one,
		// scores 100 within 1.8 seconds and removes the tank by 2.2.
		Hit(tank, 13);
		Engine.Frame(0.1f);
		Assert.Equal(0, Copies("bullet"));
		Hit(tank, 1);
		Run(1.8f);
		Assert.Equal(1, Copies("bullet"));
		Assert.Equal(100, Scorer.GameScore);
		Run(0.4f);
		Assert.True(tank == null);
		Assert.Equal(1, Scorer.count);

		Engine.Reset();
		Fired.all.Clear();
		Scorer = Add<score>("Score");
		Obj("Player", "Player", z: 65);
		// The second tank model, with the player at 65, must stay idle for five seconds until its
		// first hit, and then, though firing, spawn nothing until the player comes to 45.
		var second = Enemy<Level2TankBehaviour2>();
		Wire(second.gameObject.AddComponent<Level2Tankshoot2>());
		Run(5f);
		Assert.False(Level2TankBehaviour2.isfiring1);
		Hit(second, 1);
		Run(5f);
		Assert.True(Level2TankBehaviour2.isfiring1);
		Assert.Empty(Shots());
		GameObject.Find("Player").transform.position = new Vector3(0, 0, 45);
		Run(1.6f);
		Assert.Equal(new[] { 48f }, Speeds());
		Hit(second, 14);
		Run(2.1f);
		Assert.True(second == null);
		Assert.Equal(1, Copies("bullet"));
		Assert.Equal(100, Scorer.GameScore);
	}

	[Fact]
	public void TankBulletSpeedFollowsTheRangeBand()
	{
		// Distance, expected speed and how long to wait: 65 and beyond, or as close as 4, give no
		// bullet even after 3 seconds, while 45 gives 48 and 20 gives 25 by 1.6.
		foreach (var (distance, speed, first) in new[] { (90f, 0f, 3f), (80f, 0f, 3f), (70f, 0f, 3f), (65f, 0f, 3f), (45f, 48f, 1.5f), (20f, 25f, 1.5f), (4f, 0f, 3f) })
		{
			Assert.Equal(speed, FirstShot<Level2TankBehaviour, Level2TankShoot>(new Vector3(0, 0, distance), first));
		}
	}

	[Fact]
	public void EnemyTankFiresAtThePlayerAndFallsToThreeRockets()
	{
		// Four named walls start with their colliders disabled; the tank is expected to enable
		// them only when it falls.
		var walls = new[] { "Base [Wall02]", "Base [Wall01]", "Base [Wall03]", "Base [Tower05]" }.Select(n => Obj(n).AddComponent<BoxCollider>()).ToArray();
		foreach (var wall in walls)
		{
			wall.enabled = false;
		}
		Obj("Model_Vehicles_Tank", x: 10, z: 10);
		var tank = Enemy<EnemyTankFire>("tanenemy");
		tank.point = Obj("muzzle point");
		var other = Enemy<EnemyTankFire>();
		Engine.Frame(0.1f);
		tank.Fire();
		// The missile must leave pointing toward Model_Vehicles_Tank at x 10, z 10, along the
		// normalized (1, 0, 1).
		Assert.Equal(new Vector3(1, 0, 1).normalized, GameObject.Find("missle(Clone)").transform.forward);
		var rocket = Obj("rocket", "player_rocket");
		rocket.AddComponent<BoxCollider>();
		// Each tank counts only its own hits.
		Engine.Collide(other.gameObject, rocket);
		// The collision and the trigger on this tank both count, so the later collision is its
		// third rocket and removes it, while the other tank survives its single hit.
		Engine.Collide(tank.gameObject, rocket);
		Engine.Trigger(tank.gameObject, rocket);
		Engine.Frame(0.1f);
		Assert.True(tank != null && other != null);
		Assert.False(walls[0].enabled);
		Engine.Collide(tank.gameObject, rocket);
		Engine.Frame(0.1f);
		Assert.True(tank == null && other != null);
		Assert.True(walls.All(w => w.enabled));
	}

	[Fact]
	public void BaseFallsToItsThirdRocketAndShowsLevelDone()
	{
		var levelDone = Add<dfTextureSprite>("levelDone");
		levelDone.IsVisible = false;
		var linked = new[] { Obj("one"), Obj("two"), Obj("three"), Obj("prim") };
		var target = Wire(Add<BaseDestroy>("Base"));
		target.one = linked[0];
		target.two = linked[1];
		target.three = linked[2];
		target.prim = linked[3];
		target.lvlDone = levelDone;
		var controls = new dfControl[] { Add<dfPanel>("Left Thumbstick"), Add<dfPanel>("Right Trackpad"), Add<dfButton>("tankFire"), Add<dfButton>("pausebtn") };
		Add<emptyscript>("empty");
		var rocket = Obj("rocket", "player_rocket");
		// Two rockets change nothing; the third must at once show levelDone, set finised and make
		// one explosion.
		Engine.Collide(target.gameObject, rocket);
		Engine.Collide(target.gameObject, rocket);
		Engine.Frame(0.1f);
		Assert.False(levelDone.IsVisible || BaseDestroy.finised);
		Engine.Collide(target.gameObject, rocket);
		Assert.True(levelDone.IsVisible && BaseDestroy.finised);
		Assert.Equal(1, Copies("explosion"));
		// The base and its four linked objects must remain for 1.4 seconds and be gone by 1.6, and
		// the four touch controls must be hidden by then.
		Run(1.4f);
		Assert.True(target != null);
		Assert.True(controls.All(c => !c.IsVisible));
		Run(0.2f);
		Assert.True(target == null && linked.All(o => o == null));
	}

	// Runs a ship and its gun until the first volley, then hits it ten times.
	void Ship<C, S>(Action start, float firstVolley, int volley, float speed, float removal) where C : MonoBehaviour, new() where S : MonoBehaviour, new()
	{
		Engine.Reset();
		Fired.all.Clear();
		Scorer = Add<score>("Score");
		Obj("Player", "Player", x: -300);
		var ship = Enemy<C>();
		Wire(ship.gameObject.AddComponent<S>());
		Engine.Frame(0.1f);
		// start is whatever makes this ship begin firing: a long wait or a first hit.
		start();
		Run(firstVolley - 0.3f);
		Assert.Empty(Shots());
		Run(0.5f);
		// The first volley is volley bullets of one speed within half a second; five more seconds
		// must bring exactly one more volley.
		Assert.Equal(Enumerable.Repeat(speed, volley), Speeds());
		Run(5f);
		Assert.Equal(2 * volley, Shots().Length);
		// firstshoot, read as a float and truncated, is subtracted from nine; if it holds 1 after
		// a starting hit, eight more hits are sent, leaving the collider on until the final hit.
		Hit(ship, 9 - (int)(float)typeof(C).GetField("firstshoot").GetValue(ship));
		Engine.Frame(0.1f);
		Assert.True(ship.GetComponent<BoxCollider>().enabled);
		Hit(ship, 1);
		Run(removal - 0.2f);
		Assert.Equal(100, Scorer.GameScore);
		Assert.Equal(1, Copies("Muzzle1"));
		Run(0.4f);
		Assert.True(ship == null, typeof(C).Name);
	}

	[Fact]
	public void ShipsFireVolleysAfterTheirTimerOrFirstHit()
	{
		// The level 10 ship starts after 60 seconds, the level 11 ship on its first hit and the
		// line ship after 6; their bullet speeds are 75, 75 and 120.
		Ship<shipcontrollevel10, shipshoootlevel10>(() => Run(60f), 1f, 5, 75f, 5f);
		Assert.Equal(new Vector3(-1, 0, 0), Shots()[0].velocity.normalized);
		Ship<shipcontrollevel11, shipshoootlevel11>(() => Hit(GameObject.Find("Enemy").GetComponent<shipcontrollevel11>(), 1), 2f, 6, 75f, 1.5f);
		Ship<shipoflinecontrol, shipoflineshoot>(() => Run(6f), 2f, 5, 120f, 1.5f);
		Assert.Equal(Vector3.forward, Shots()[0].velocity.normalized);
	}

	[Fact]
	public void BigShipsScoreOnlyOnTheirOwnLevels()
	{
		// Each case gives the ship, the level index the scene reports and the expected score. On
		// other levels the ship must score 0, keep facing +z and stay alive after twelve hits.
		var cases = new (Func<MonoBehaviour> make, int level, int points)[]
		{
			(() => Enemy<enemyshiplevel3>(), 1, 100), (() => Enemy<enemyshiplevel3>(), 9, 1500), (() => Enemy<enemyshiplevel3>(), 7, 0),
			(() => Enemy<shipmissionbase4>(), 12, 1700), (() => Enemy<shipmissionbase4>(), 9, 0),
			(() => Enemy<Helimissionbase3>(), 11, 1700), (() => Enemy<Helimissionbase3>(), 12, 0),
		};
		foreach (var (make, level, points) in cases)
		{
			Engine.Reset();
			Fired.all.Clear();
			Application.loadedLevel = level;
			Scorer = Add<score>("Score");
			Obj("Player", "Player").transform.rotation = Quaternion.Euler(0, 90, 0);
			var ship = make();
			Engine.Frame(0.1f);
			Hit(ship, 11);
			Run(1f);
			Assert.Equal(11, Copies("bullet1"));
			Assert.Equal(points == 0, ship.transform.forward == Vector3.forward);
			Hit(ship, 1);
			Run(1.9f);
			Assert.Equal(points, Scorer.GameScore);
			Assert.Equal(points > 0 ? 1 : 0, Copies("bullet"));
			Run(0.3f);
			Assert.Equal(points == 0, ship != null);
		}
	}

	[Fact]
	public void LerpShipFindsThePlayerByTag()
	{
		var hero = Obj("Hero", "Player");
		var ship = Add<enemyshiplevel6lerp>("Ship");
		// The default target loses its tag, so the ship must find Hero by the "Player" tag rather
		// than by name.
		Target.tag = "Untagged";
		Engine.Frame(0.1f);
		Assert.Same(hero, ship.player);
	}

	[Fact]
	public void EnemyCarFacesThePlayerAndFiresByBand()
	{
		foreach (var (distance, speed, first) in new[] { (100f, 0f, 3f), (65f, 55f, 1.5f), (50f, 48f, 1.5f), (20f, 25f, 1.5f), (4f, 0f, 3f) })
		{
			// Under 70 units the car must set isfiring1 and turn to face the player at -z; farther
			// off it keeps facing +z. Only 65, 50 and 20 give a bullet.
			Assert.Equal(speed, FirstShot<carcontrol5, carshoot5>(new Vector3(0, 0, -distance), first));
			Assert.Equal(distance < 70, carcontrol5.isfiring1);
			Assert.Equal(distance < 70 ? -1f : 1f, GameObject.Find("Enemy").transform.forward.z);
		}
	}

	[Fact]
	public void EmptyShowsLevelDoneAndHidesTheControls()
	{
		var levelDone = Add<dfTextureSprite>("levelDone");
		levelDone.IsVisible = false;
		var controls = new dfControl[] { Add<dfPanel>("Left Thumbstick"), Add<dfPanel>("Right Trackpad"), Add<dfButton>("tankFire"), Add<dfButton>("pausebtn") };
		// The flag set before the first frame must leave levelDone hidden; only setting it again,
		// one frame later, shows levelDone and hides the four controls.
		emptyscript.empty = true;
		Add<emptyscript>("empty");
		Engine.Frame(0.1f);
		Assert.False(levelDone.IsVisible);
		emptyscript.empty = true;
		Engine.Frame(0.1f);
		Assert.True(levelDone.IsVisible);
		Assert.True(controls.All(c => !c.IsVisible));
	}
}
