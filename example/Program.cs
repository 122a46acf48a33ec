using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays scene 1 ("levels1") on the engine stand-in: the engine's part is done here and no more.
/// The scene holds what its scripts find by name, and one enemy soldier within firing range of the
/// player. Each second of game time it prints what the HUD drew.
/// </summary>
public static class Program
{
	static GameObject Make(string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	static void Main()
	{
		Engine.Reset();
		Application.loadedLevel = 1;

		var shotSound = Make("Shotsound");
		Make("Alert");
		Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		Make("CF-FPP").AddComponent<TouchController>();
		var camera = Make("Main Camera", "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		var bar = Make("Health").AddComponent<health>();
		bar.logoBGR = new Rect(40, 30, 227, 24);
		var scorer = Make("Score").AddComponent<score>();
		scorer.scoreR = new Rect(1000, 30, 200, 30);
		scorer.counter = new Rect(1000, 70, 200, 30);
		Make("Time").AddComponent<time>().times = new Rect(560, 30, 160, 30);
		var pause = Make("Pause & Quit").AddComponent<PauseGame>();
		pause.screm1 = shotSound;
		pause.pause = new Rect(1200, 720, 60, 60);
		Make("PictureHit").AddComponent<PictureHit>();
		var player = Make("Player", "Player");
		player.AddComponent<HealthManager1>();

		var bullet = Engine.Prefab("bullet");
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<destoryBullet1>();
		var soldier = Make("Soldier");
		soldier.transform.position = new Vector3(0, 0, 50);
		soldier.AddComponent<Animation>();
		var behaviour = soldier.AddComponent<jComandoBehaviour3>();
		behaviour.point1 = Make("point1");
		behaviour.point2 = Make("point2");
		behaviour.point3 = Make("point3");
		behaviour.point1.transform.position = new Vector3(20, 0, 120);
		behaviour.point2.transform.position = new Vector3(-20, 0, 120);
		behaviour.point3.transform.position = new Vector3(0, 0, 150);
		var gun = soldier.AddComponent<jComandoSoot3>();
		gun.bullet = bullet.GetComponent<Rigidbody>();
		gun.Muzzle = Engine.Prefab("muzzle flash");
		gun.point = soldier;

		// Physics' part: bullets fly at their velocity and hit the player when they reach it.
		var flying = new List<GameObject>();
		const float step = 0.02f;
		for (int frame = 1; frame <= 600; frame++)
		{
			Engine.Frame(step);
			for (var fired = GameObject.Find("bullet(Clone)"); fired != null; fired = GameObject.Find("bullet(Clone)"))
			{
				fired.name = "bullet in flight";
				flying.Add(fired);
			}
			foreach (var shot in flying.Where(b => b != null).ToList())
			{
				shot.transform.position += shot.GetComponent<Rigidbody>().velocity * Time.deltaTime;
				if (Vector3.Distance(shot.transform.position, player.transform.position) < 1f)
				{
					Engine.Collide(shot, player);
					flying.Remove(shot);
				}
			}
			// The weapon's part: the player's shot reaches the soldier.
			if (frame == 325)
			{
				soldier.SendMessage("HitByBullet");
			}
			if (frame == 1 || frame % 50 == 0)
			{
				var hud = Engine.Drawn.Where(d => d.Text != null && (d.Text.StartsWith("Score:") || d.Text.StartsWith("Targets") || d.Text.StartsWith("Time: ")));
				float width = Engine.Drawn.Single(d => d.Style == bar.logo).Rect.width;
				Console.WriteLine("{0,4:0.0} s   {1}   health bar {2:0.0}", Time.time, string.Join("   ", hud.Select(d => d.Text)), width);
			}
		}
		Console.WriteLine(soldier == null ? "The soldier is gone." : "The soldier is still there.");
	}
}
