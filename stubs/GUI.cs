// Stand-in for the Unity engine's immediate-mode GUI: what is drawn is noted for the frame (see
// Engine.Drawn), and a button returns true in the frame a click lands inside it on the screen.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUI
	{
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		public static int depth { get; set; }

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Box", position, text, style, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Label", position, text, style, null);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("Texture", position, null, null, image);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Engine.TakeClick(Engine.Draw("Button", position, text, style, null));
		}
	}
}
