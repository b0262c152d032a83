// Stand-in for the Unity engine: immediate-mode GUI. Nothing is rendered; each control that the repaint
// draws keeps its text or texture name, and its place on the screen, in PlayerLoop.Drawn for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public enum EventType { MouseDown, Repaint, Layout }

	/// <summary>The event that the running OnGUI call handles; null outside OnGUI.</summary>
	public sealed class Event
	{
		public EventType type;

		public static Event current { get; internal set; }
	}

	/// <summary>Rects count y down from the top of the screen.</summary>
	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin chosenSkin;
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 offset;

		/// <summary>Null means the default skin.</summary>
		public static GUISkin skin
		{
			get => chosenSkin ?? defaultSkin;
			set => chosenSkin = value;
		}

		internal static void Reset()
		{
			chosenSkin = null;
			groups.Clear();
			offset = Vector2.zero;
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup() => offset = groups.Pop();

		/// <summary>True in the mouse-down event of a click inside the rect.</summary>
		public static bool Button(Rect position, string text, GUIStyle style = null) => Under(Draw(position, text)) && Event.current.type == EventType.MouseDown;

		public static bool Button(Rect position, Texture2D image) => Button(position, Name(image));

		/// <summary>True while mouse button 0 is held inside the rect.</summary>
		public static bool RepeatButton(Rect position, Texture2D image) => Under(Draw(position, Name(image))) && Input.GetMouseButton(0);

		public static void Box(Rect position, string text, GUIStyle style = null) => Draw(position, text);

		public static void Box(Rect position, Texture2D image) => Draw(position, Name(image));

		public static void Label(Rect position, string text) => Draw(position, text);

		public static void Label(Rect position, Texture2D image, GUIStyle style) => Draw(position, Name(image));

		public static void DrawTexture(Rect position, Texture2D image) => Draw(position, Name(image));

		static string Name(Texture2D image) => image ? image.name : "";

		static Rect Draw(Rect position, string text)
		{
			var onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			if (Event.current.type == EventType.Repaint) PlayerLoop.Drawn.Add((text, onScreen));
			return onScreen;
		}

		static bool Under(Rect onScreen) => onScreen.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}
}
