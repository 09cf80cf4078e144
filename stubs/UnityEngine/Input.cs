// Stand-in for part of the Unity engine: Input, its state set by a host (written from the game's calls).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319
	}

	public struct Touch
	{
		internal Vector2 m_position;
		public Vector2 position { get { return m_position; } }
	}

	public static class Input
	{
		// held state and the frame in which it changed
		class State
		{
			public bool held;
			public int changedFor;
		}

		static Dictionary<string, State> s_buttons = new Dictionary<string, State>();
		static Dictionary<KeyCode, State> s_keys = new Dictionary<KeyCode, State>();
		static Dictionary<string, float> s_axes = new Dictionary<string, float>();
		static Touch[] s_touches = new Touch[0];

		public static Vector3 mousePosition { get; set; }

		internal static void Reset()
		{
			s_buttons.Clear();
			s_keys.Clear();
			s_axes.Clear();
			s_touches = new Touch[0];
			mousePosition = Vector3.zero;
		}

		static void Set<T>(Dictionary<T, State> map, T id, bool held)
		{
			State s;
			if (!map.TryGetValue(id, out s)) map[id] = s = new State();
			if (s.held == held) return;
			s.held = held;
			s.changedFor = Time.frameCount + 1; // the next frame sees the change
		}

		static bool Held<T>(Dictionary<T, State> map, T id) { State s; return map.TryGetValue(id, out s) && s.held; }
		static bool Down<T>(Dictionary<T, State> map, T id) { State s; return map.TryGetValue(id, out s) && s.held && s.changedFor == Time.frameCount; }
		static bool Up<T>(Dictionary<T, State> map, T id) { State s; return map.TryGetValue(id, out s) && !s.held && s.changedFor == Time.frameCount; }

		// host side
		public static void SetButton(string buttonName, bool held) { Set(s_buttons, buttonName, held); }
		public static void SetKey(KeyCode key, bool held) { Set(s_keys, key, held); }
		public static void SetAxis(string axisName, float value) { s_axes[axisName] = value; }
		public static void SetTouches(params Vector2[] positions)
		{
			s_touches = new Touch[positions.Length];
			for (int i = 0; i < positions.Length; i++) s_touches[i].m_position = positions[i];
		}

		public static bool GetButton(string buttonName) { return Held(s_buttons, buttonName); }
		public static bool GetButtonDown(string buttonName) { return Down(s_buttons, buttonName); }
		public static bool GetButtonUp(string buttonName) { return Up(s_buttons, buttonName); }

		public static bool GetKeyDown(KeyCode key) { return Down(s_keys, key); }
		public static bool GetKeyUp(KeyCode key) { return Up(s_keys, key); }

		public static float GetAxis(string axisName) { float v; return s_axes.TryGetValue(axisName, out v) ? v : 0f; }

		public static int touchCount { get { return s_touches.Length; } }
		public static Touch GetTouch(int index) { return s_touches[index]; }
	}
}
