/*
 * Tests of player health, the HUD bar, hit effects, bullets and cleanup timers. Most start from
 * Scene.Mission, which builds the named objects that the HUD scripts look up and runs one frame.
 * EnemyBullet makes a soldier's bullet, and Engine.Collide hits the player with it. The expected
 * numbers start from a full bar of 227: a bullet costs 25.9 on most levels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	// An enemy bullet as the soldiers fire it: a copy of a prefab with a Rigidbody and destoryBullet1.
	static GameObject EnemyBullet()
	{
		var prefab = Engine.Prefab("bullet");
		prefab.AddComponent<destoryBullet1>();
		var body = prefab.AddComponent<Rigidbody>();
		// The clone is made from the Rigidbody component, so its gameObject is returned.
		return ((Rigidbody)Object.Instantiate(body, Vector3.zero, Quaternion.identity)).gameObject;
	}

	float BarWidth()
	{
		// Single throws unless exactly one drawing uses the bar style.
		return Engine.Drawn.Single(d => d.Style == Bar.logo).Rect.width;
	}

	[Fact]
	public void TheBarFollowsHealthUntilZeroEndsTheGame()
	{
		Mission(2);
		Assert.Equal(227f, BarWidth());
		var bullet = EnemyBullet();
		Engine.Frame(0.1f);
		Engine.Collide(bullet, Player.gameObject);
		Engine.Frame(0.1f);
		// One enemy bullet takes 25.9 off the 227 wide bar.
		Assert.Equal(227f - 25.9f, BarWidth(), 3);
		Player.HealthDecrease1();
		Player.ApplyDamage(5);
		Engine.Frame(0.1f);
		// HealthDecrease1 costs 40 and ApplyDamage(5) costs 5, which leaves 156.1.
		Assert.Equal(227f - 25.9f - 40f - 5f, BarWidth(), 3);
		Assert.False(end2.isOver);
		// 156.1 more brings health to exactly zero, which ends the game.
		Player.ApplyDamage(156.1f);
		Engine.Frame(0.1f);
		Assert.True(end2.isOver);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Bar.enabled);
		// The game-over score text appears only on the frame after the end, with a leading space.
		Engine.Frame(0.1f);
		Assert.NotNull(Drew(" Score: 0"));
	}

	[Fact]
	public void ABulletCostsMoreOnLevelFourteen()
	{
		// Mission re-adds every named object, so each level needs a fresh engine. Levels up to 13
		// cost 25.9, level 14 costs 35 and level 15 costs nothing.
		foreach (int level in new[] { 1, 13, 14, 15 })
		{
			Engine.Reset();
			Mission(level);
			Player.HealthDecrease();
			Assert.Equal(level <= 13 ? 201.1f : level == 14 ? 192f : 227f, Player.health, 3);
		}
	}

	[Fact]
	public void AHitFlashesForASecondAndLowHealthAlertsForFive()
	{
		Mission(1);
		Assert.Contains(Engine.Drawn, d => d.Style == Hit.hitstyle1);
		var bullet = EnemyBullet();
		Engine.Frame(0.1f);
		Engine.Collide(bullet, Player.gameObject);
		// The hit style shows 0.9 s after the hit and is gone by 1.1 s.
		Run(0.9f);
		Assert.Contains(Engine.Drawn, d => d.Style == Hit.hitstyle);
		Run(0.2f);
		Assert.DoesNotContain(Engine.Drawn, d => d.Style == Hit.hitstyle);
		Assert.Contains(Engine.Drawn, d => d.Style == Hit.hitstyle1);

		Assert.False(Hit.alert.activeSelf);
		// 170 more damage leaves 31.1 health. The alert is active at 4.9 s and off by 5.1 s.
		Player.ApplyDamage(170);
		Run(4.9f);
		Assert.True(Hit.alert.activeSelf);
		Run(0.2f);
		Assert.False(Hit.alert.activeSelf);
	}

	[Fact]
	public void EnemyBulletHitsThePlayerOrGoesAfterThreeSeconds()
	{
		Mission(1);
		var bullet = EnemyBullet();
		Run(2.9f);
		// The == check uses Unity's destroyed-object test, which Assert.NotNull would not apply.
		// The bullet outlives 2.9 s but is gone by 3.2 s.
		Assert.True(bullet != null);
		Run(0.3f);
		Assert.True(bullet == null);

		bullet = EnemyBullet();
		Engine.Frame(0.1f);
		Engine.Collide(bullet, Player.gameObject);
		Assert.True(destoryBullet1.ishit);
		// The damage lands during Collide itself, but the bullet is removed only on the next
		// frame.
		Assert.Equal(201.1f, Player.health, 3);
		Engine.Frame(0.1f);
		Assert.True(bullet == null);
	}

	[Fact]
	public void BulletMoveFliesForwardAndBleedsThePlayer()
	{
		Obj("Shotsound");
		Add<health>("Health");
		var gui = Add<HealthManager1>("PlayerHealthGUI");
		var player = Obj("Player", "Player");
		var bullet = Add<BulletMove>("bullet");
		bullet.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Frame(0.1f);
		// Turned 90 degrees, the bullet flies along +x, 10 units in 0.1 s.
		Assert.Equal(10f, bullet.transform.position.x, 0);
		Assert.True(GameObject.Find("BloodSplatEffect(Clone)") == null);
		Engine.Collide(bullet.gameObject, player);
		Engine.Frame(0.1f);
		Assert.True(bullet == null);
		Assert.NotNull(GameObject.Find("BloodSplatEffect(Clone)"));
		// Bleeding leaves the GUI at 222, which is 5 below the full 227.
		Assert.Equal(222f, gui.health);

		var stray = Add<BulletMove>("bullet");
		// A bullet that hits nothing lasts between 1.4 and 1.6 s.
		Run(1.4f);
		Assert.True(stray != null);
		Run(0.2f);
		Assert.True(stray == null);
	}

	[Fact]
	public void AShotSoldierTurnsIntoARagdoll()
	{
		var soldier = Add<Bullet_Hit>("Soldier");
		var body = Obj("UACK2012", x: 5, z: 5);
		body.transform.parent = soldier.transform;
		body.transform.rotation = Quaternion.Euler(0, 45, 0);
		Engine.Frame(0.1f);
		soldier.gameObject.SendMessage("HitByBullet");
		var rag = GameObject.Find("Soldier_rag(Clone)");
		Assert.False(body.activeSelf);
		// The ragdoll takes the hidden body's world position and facing.
		Assert.Equal(new Vector3(5, 0, 5), rag.transform.position);
		Assert.Equal(body.transform.forward, rag.transform.forward);
	}

	[Fact]
	public void EffectsAndBodiesAreRemovedInTime()
	{
		var shell = Add<des>("shell");
		var dust = Add<destroyDust>("dust");
		var body = Add<RemoveBody>("body");
		var crate = Add<destroyer>("crate");
		// A rock does not remove the crate; touching the Player removes it within 2.4 s.
		Engine.Collide(crate.gameObject, Obj("rock"));
		Engine.Frame(0.1f);
		Assert.True(crate != null);
		Engine.Collide(crate.gameObject, Obj("Player"));
		Run(2.4f);
		Assert.True(crate == null);
		Assert.True(shell != null);
		// The elapsed times add up to 2.5, 2.7, 11.5, 11.7, 15.0 and 15.3 s, which bracket the
		// lifetimes of the shell, the dust and the body.
		Run(0.2f);
		Assert.True(shell == null);
		Run(8.8f);
		Assert.True(dust != null);
		Run(0.2f);
		Assert.True(dust == null);
		Run(3.3f);
		Assert.True(body != null);
		Run(0.3f);
		Assert.True(body == null);
	}
}
