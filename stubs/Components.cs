// Stand-in for the Unity engine's built-in components and assets: audio, animation, physics bodies
// and colliders (not simulated: physics' part is Engine.Collide and Engine.Trigger), the camera,
// textures, materials, Graphics.Blit and Gizmos, and the attributes and enums the scripts name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// The clips that PlayOneShot played, in order.
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool mute { get; set; }

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = enabled && gameObject.activeInHierarchy;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// A disabled source plays nothing.
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy)
			{
				oneShots.Add(clip);
			}
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return enabled && playing == name;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
	}

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture { get; set; }

		// The enabled camera tagged MainCamera.
		public static Camera main
		{
			get { return Engine.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		// Renders into a new image and hands it to OnRenderImage on the camera's object, with the
		// target texture (null for the screen) as the destination.
		public void Render()
		{
			var image = new RenderTexture(Screen.width, Screen.height, 24);
			foreach (var c in gameObject.components.ToList())
			{
				Engine.Call(c, "OnRenderImage", image, targetTexture);
			}
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }

		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class RenderTexture : Texture
	{
		// What Graphics.Blit last wrote here.
		public Texture blitSource;
		public Material blitMaterial;

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Shader shader { get; set; }

		public void SetTexture(string propertyName, Texture texture)
		{
			textures[propertyName] = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			return textures.TryGetValue(propertyName, out Texture texture) ? texture : null;
		}
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			if (dest != null)
			{
				dest.blitSource = source;
				dest.blitMaterial = mat;
			}
		}
	}

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;

		public static void DrawSphere(Vector3 center, float radius)
		{
			Engine.GizmosDrawn.Add(new GizmoDrawing("Sphere", center, center, radius, color));
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			Engine.GizmosDrawn.Add(new GizmoDrawing("Line", from, to, 0f, color));
		}
	}
}
