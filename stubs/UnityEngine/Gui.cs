// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; each call is recorded for
// the frame's screen, and a button answers the frame's click.
namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperCenter,
		MiddleCenter,
		LowerLeft,
		LowerCenter
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	// One GUI call of the frame: what was drawn, where, with which text and texture.
	public class GuiCall
	{
		public string kind, text, texture;
		public Rect rect;

		public override string ToString()
		{
			return kind + " " + rect + " \"" + text + "\" " + texture;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text, style.normal.background);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", position, text, style.normal.background);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Draw("Button", position, text, style.normal.background);
		}

		public static bool Button(Rect position, Texture2D image)
		{
			return Draw("Button", position, string.Empty, image);
		}

		// The first button under the frame's click takes the click.
		static bool Draw(string kind, Rect position, string text, Texture2D texture)
		{
			Engine.gui.Add(new GuiCall { kind = kind, rect = position, text = text, texture = texture == null ? "-" : texture.name });
			if (kind != "Button" || Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}
	}
}
