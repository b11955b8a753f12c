// Stand-in for the Unity engine: the host's side (not in Unity), which resets the world and runs frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30f;
		internal static double now;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<(BoxCollider, BoxCollider)> touching = new List<(BoxCollider, BoxCollider)>();

		// Every object gone, time 0, PlayerPrefs in memory cleared, volume 1.
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			objects.Clear();
			pendingDestroy.Clear();
			touching.Clear();
			now = 0;
			PlayerPrefs.values.Clear();
			Resources.loaded.Clear();
			Application.openedURLs.Clear();
			AudioListener.volume = 1;
			Screen.width = 1280;
			Screen.height = 720;
			Input.mousePosition = Vector3.zero;
			Input.mouseButton = false;
		}

		// One frame: Start, Update, due Invokes, coroutines, LateUpdate, triggers, end of frame, destroys.
		public static void Frame()
		{
			now += frameTime;
			foreach (MonoBehaviour m in Behaviours())
				if (Running(m) && !m.started)
				{
					m.started = true;
					m.Call("Start", null);
				}
			foreach (MonoBehaviour m in Behaviours()) if (Running(m) && m.started) m.Call("Update", null);
			foreach (MonoBehaviour m in Behaviours()) m.RunInvokes();
			foreach (MonoBehaviour m in Behaviours()) m.RunCoroutines(false);
			foreach (MonoBehaviour m in Behaviours()) if (Running(m) && m.started) m.Call("LateUpdate", null);
			CheckTriggers();
			foreach (MonoBehaviour m in Behaviours()) m.RunCoroutines(true);
			foreach (Object o in pendingDestroy.ToArray()) DestroyNow(o);
			pendingDestroy.Clear();
		}

		public static void Step(float seconds)
		{
			for (int i = (int)Math.Ceiling(seconds / frameTime - 1e-4); i > 0; i--) Frame();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject g in objects) all.AddRange(g.GetComponents<MonoBehaviour>());
			return all;
		}

		static bool Running(MonoBehaviour m) { return !m.destroyed && m.enabled && m.gameObject.activeInHierarchy; }

		static void DestroyNow(Object o)
		{
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			if (!(o is GameObject g)) return;
			foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component k in g.components) k.destroyed = true;
			g.transform.SetParent(null, false);
			objects.Remove(g);
		}

		// Enabled BoxColliders on active objects whose x-y boxes start to overlap both get OnTriggerEnter.
		static void CheckTriggers()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject g in objects)
				foreach (BoxCollider b in g.GetComponents<BoxCollider>())
					if (b.enabled && g.activeInHierarchy) boxes.Add(b);
			List<(BoxCollider, BoxCollider)> overlapping = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i], boxes[j])) overlapping.Add((boxes[i], boxes[j]));
			List<(BoxCollider, BoxCollider)> entered = overlapping.FindAll(p => !touching.Contains(p) && !touching.Contains((p.Item2, p.Item1)));
			touching.Clear();
			touching.AddRange(overlapping);
			foreach ((BoxCollider a, BoxCollider b) in entered)
			{
				a.gameObject.SendMessage("OnTriggerEnter", b);
				b.gameObject.SendMessage("OnTriggerEnter", a);
			}
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			Vector3 ca = a.transform.position + Vector3.Scale(sa, a.center), cb = b.transform.position + Vector3.Scale(sb, b.center);
			return Math.Abs(ca.x - cb.x) * 2 < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
				&& Math.Abs(ca.y - cb.y) * 2 < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
		}
	}
}
