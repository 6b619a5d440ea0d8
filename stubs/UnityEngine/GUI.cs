// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI (OnGUI passes, draws recorded for the host, button clicks).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	internal enum GuiPass { Layout, MouseDown, MouseUp, Repaint }

	/// <summary>One thing drawn in the Repaint pass: kind, texture name or text, rect in screen pixels (top-left origin).</summary>
	internal struct GuiDraw {
		internal string kind, content;
		internal Rect rect;
	}

	public static class GUI {
		/// <summary>A group or scroll view: offset of its contents and its clip rect (both before the matrix).</summary>
		struct Area {
			internal float x, y;
			internal Rect clip;
		}

		internal static readonly List<GuiDraw> draws = new List<GuiDraw>();
		static readonly Stack<Area> areas = new Stack<Area>();
		static GuiPass pass;
		static Vector2 press, release, last, drag;
		static bool used;

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color backgroundColor { get; set; } = Color.white;

		/// <summary>Before every OnGUI of a pass; the mouse passes take the mouse position (GUI space, y down).</summary>
		internal static void BeginPass(GuiPass p) {
			pass = p;
			used = false;
			matrix = Matrix4x4.identity;
			backgroundColor = Color.white;
			areas.Clear();
			Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (p == GuiPass.MouseDown) press = mouse;
			if (p == GuiPass.MouseUp) release = mouse;
			if (p != GuiPass.Layout) return;
			// The mouse's move since the last frame while held (the touch drag that scrolls a scroll view).
			drag = Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0) ? new Vector2(mouse.x - last.x, mouse.y - last.y) : new Vector2(0f, 0f);
			last = mouse;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("label", text, position); }
		public static void DrawTexture(Rect position, Texture image) { Draw("texture", Name(image), position); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Draw("box", Name(image), position); }
		public static bool Button(Rect position, Texture image) { return Clicked(position, Name(image)); }
		public static bool Button(Rect position, string text) { return Clicked(position, text); }

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) {
			Draw("field", text, position);
			return text;
		}

		public static void BeginGroup(Rect position) { Push(position, position.x, position.y); }
		public static void EndGroup() { areas.Pop(); }

		/// <summary>A drag that began inside the view moves its contents with it, kept within viewRect.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) {
			if (pass == GuiPass.Layout && Inside(Place(position), press))
				scrollPosition = new Vector2(Mathf.Clamp(scrollPosition.x - drag.x, 0f, Math.Max(0f, viewRect.width - position.width)),
					Mathf.Clamp(scrollPosition.y - drag.y, 0f, Math.Max(0f, viewRect.height - position.height)));
			Push(position, position.x - scrollPosition.x, position.y - scrollPosition.y);
			return scrollPosition;
		}
		public static void EndScrollView() { areas.Pop(); }

		static void Push(Rect position, float dx, float dy) {
			Area a = areas.Count > 0 ? areas.Peek() : new Area { clip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f) };
			Rect r = new Rect(a.x + position.x, a.y + position.y, position.width, position.height);
			float x0 = Math.Max(r.xMin, a.clip.xMin), y0 = Math.Max(r.yMin, a.clip.yMin);
			Rect clip = new Rect(x0, y0, Math.Max(0f, Math.Min(r.xMax, a.clip.xMax) - x0), Math.Max(0f, Math.Min(r.yMax, a.clip.yMax) - y0));
			areas.Push(new Area { x = a.x + dx, y = a.y + dy, clip = clip });
		}

		/// <summary>Offset by the enclosing areas, then through the matrix to screen pixels.</summary>
		static Rect Place(Rect r) {
			if (areas.Count > 0) r = new Rect(r.x + areas.Peek().x, r.y + areas.Peek().y, r.width, r.height);
			return Map(r);
		}

		static Rect Map(Rect r) {
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.xMin, r.yMin, 0f)), b = matrix.MultiplyPoint(new Vector3(r.xMax, r.yMax, 0f));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}

		/// <summary>Inside the rect and not clipped away by the enclosing group or scroll view.</summary>
		static bool Inside(Rect screen, Vector2 p) {
			return screen.Contains(p) && (areas.Count == 0 || Map(areas.Peek().clip).Contains(p));
		}

		/// <summary>Recorded in the Repaint pass unless wholly clipped away.</summary>
		static void Draw(string kind, string content, Rect position) {
			if (pass != GuiPass.Repaint) return;
			Rect s = Place(position);
			if (areas.Count > 0) {
				Rect c = Map(areas.Peek().clip);
				if (s.xMin >= c.xMax || s.xMax <= c.xMin || s.yMin >= c.yMax || s.yMax <= c.yMin) return;
			}
			draws.Add(new GuiDraw { kind = kind, content = content, rect = s });
		}

		/// <summary>Draws the button; true in the MouseUp pass when press and release both fell inside it.</summary>
		static bool Clicked(Rect position, string content) {
			Draw("button", content, position);
			Rect s = Place(position);
			// The first button that takes the click uses the event up (Unity: hot control, Event.Use).
			bool hit = !used && pass == GuiPass.MouseUp && Inside(s, press) && Inside(s, release);
			used |= hit;
			return hit;
		}

		static string Name(Texture t) { return t != null ? t.name : "(none)"; }
	}
}
