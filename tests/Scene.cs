using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty prefs, and builds the objects that the scripts
/// find by name, as a scene would hold them.
/// </summary>
public abstract class Scene : System.IDisposable
{
	protected Scene()
	{
		Engine.Reset();
	}

	// No script's callback may have failed.
	public void Dispose()
	{
		Assert.Empty(Engine.Errors);
	}

	protected static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		return Obj(name, tag).AddComponent<T>();
	}

	protected static void Run(float seconds, float step = 0.1f)
	{
		for (int i = 0; i < Mathf.RoundToInt(seconds / step); i++)
		{
			Engine.Frame(step);
		}
	}

	// Clicks the middle of a rect on the 1280x800 layout and runs the frame it lands in.
	protected static void Click(Rect r)
	{
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
		Engine.Frame(0.02f);
	}

	protected static Drawing Drew(string text)
	{
		return Engine.Drawn.FirstOrDefault(d => d.Text == text);
	}

	protected static Rect R(int row)
	{
		return new Rect(10, 10 + row * 40, 100, 30);
	}

	protected score Score;
	protected time Clock;
	protected health Bar;
	protected PauseGame Pause;
	protected PictureHit Hit;
	protected HealthManager1 Player;
	protected AdmobVNTIS_Interstitial Ads;
	protected TouchController Controls;
	protected AudioSource CameraAudio;
	protected end2 End;

	// A mission scene as its scripts find it by name; the HUD's rects are given as an Inspector
	// would give them.
	protected void Mission(int level)
	{
		Application.loadedLevel = level;
		var shotSound = Obj("Shotsound");
		Obj("Alert");
		Ads = Add<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject");
		Controls = Add<TouchController>("CF-FPP");
		CameraAudio = Add<Camera>("Main Camera", "MainCamera").gameObject.AddComponent<AudioSource>();
		Bar = Add<health>("Health");
		Bar.logoBGR = new Rect(20, 20, 227, 20);
		Score = Add<score>("Score");
		Score.maintext = R(10);
		Score.next = R(11);
		Clock = Add<time>("Time");
		Pause = Add<PauseGame>("Pause & Quit");
		Pause.screm1 = shotSound;
		Pause.pause = R(12);
		Pause.resume = R(13);
		Pause.restart = R(14);
		Pause.menu = R(15);
		Pause.yestext = R(16);
		Pause.notext = R(17);
		Hit = Add<PictureHit>("PictureHit");
		Player = Add<HealthManager1>("Player", "Player");
		End = Add<end2>("GameOver");
		End.maintext = R(18);
		End.restart = R(19);
		Engine.Frame(0.1f);
	}
}
