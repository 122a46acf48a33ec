using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty prefs, and builds the objects that the scripts
/// find by name, as a scene would hold them.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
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
}
