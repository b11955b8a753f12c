// The start: loads the scene stand-in and plays typed commands, one a line, against the game.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Resets the engine, builds the scene, advances 0.2 seconds and prints the panel stack. After
	/// that, each non-blank input line that does not start with # is echoed, run and followed by
	/// another stack print, until input ends.
	/// </summary>
	static void Main()
	{
		Engine.Reset();
		GameScene.Load();
		Engine.Step(0.2f);
		PrintStack();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0 || a[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			Run(a);
			PrintStack();
		}
	}

	static void Run(string[] a)
	{
		string cmd = a[0];
		if (cmd == "wait" && a.Length == 2) { Engine.Step(Num(a[1])); return; }
		if (cmd == "touch" && a.Length == 3)
		{
			// The button down for one frame at that screen point, then up.
			Input.mousePosition = new Vector3(Num(a[1]), Num(a[2]));
			Input.mouseButton = true;
			Engine.Frame();
			Input.mouseButton = false;
			return;
		}
		// Word counts are checked here: drag needs three words and the other four commands need
		// two, so "drag Bowl" or a bare "click" gets the usage line.
		if (a.Length < 2 || a.Length != (cmd == "drag" ? 3 : 2) || Array.IndexOf(new[] { "click", "press", "release", "drag", "show" }, cmd) < 0)
		{
			Console.WriteLine("unknown command; use: click|press|release|show NAME, drag NAME TARGET, touch X Y, wait SECONDS");
			return;
		}
		// Only show goes through Lookup, which can also reach objects under inactive children of
		// the live panels.
		GameObject go = cmd == "show" ? Lookup(a[1]) : GameScene.Find(a[1]);
		GameObject target = cmd == "drag" ? GameScene.Find(a[2]) : go;
		// Outside drag, target is go itself, so the missing name is a[1] unless drag found its
		// first name but not its second.
		if (go == null || target == null)
		{
			Console.WriteLine("no object named " + (go == null ? a[1] : a[2]));
			return;
		}
		if (cmd == "show") { Show(go.transform, ""); return; }
		// Release is Press with false. A false result only prints a note, and the frame below runs
		// either way.
		bool acted = cmd == "click" ? UICamera.Click(go) : cmd == "drag" ? UICamera.Drag(go, target.transform.position) : UICamera.Press(go, cmd == "press");
		if (!acted) Console.WriteLine(a[1] + " takes no input now");
		Engine.Frame();
	}

	/// <summary>
	/// Invariant culture, so "0.5" reads as one half whatever the machine's locale.
	/// </summary>
	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// Active objects first, then inactive ones in the live panels (top first).
	static GameObject Lookup(string name)
	{
		GameObject go = GameScene.Find(name);
		Transform root = GameNavigationController.Instance.transform;
		// Stops at the first hit, and panels that are themselves inactive are skipped.
		for (int i = root.childCount - 1; go == null && i >= 0; i--)
			if (root.GetChild(i).gameObject.activeSelf) go = Any(root.GetChild(i), name);
		return go;
	}

	/// <summary>
	/// Depth-first in child order with inactive objects included; each object is tested before its
	/// children.
	/// </summary>
	static GameObject Any(Transform t, string name)
	{
		if (t.name == name) return t.gameObject;
		foreach (Transform child in t)
		{
			GameObject go = Any(child, name);
			if (go != null) return go;
		}
		return null;
	}

	// Active state, local position in pixels, and widget texture, size, text, alpha, depth; then the children.
	static void Show(Transform t, string indent)
	{
		GameObject go = t.gameObject;
		string s = indent + go.name + (go.activeInHierarchy ? " active" : " inactive") + " at " + Pos(t.localPosition);
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null)
		{
			UITexture tex = w as UITexture;
			UILabel label = w as UILabel;
			if (tex != null) s += " texture " + (tex.mainTexture != null ? tex.mainTexture.name : "none");
			if (label != null) s += " text \"" + label.text + "\"";
			s += " size " + w.width + "x" + w.height + " alpha " + w.alpha.ToString("0.##", CultureInfo.InvariantCulture) + " depth " + w.depth;
		}
		// The eaten (clear) pixels of a painted quad's texture.
		Renderer r = go.GetComponent<Renderer>();
		// A renderer whose main texture is not a Texture2D, or no renderer at all, leaves the
		// pixel count out of the line.
		Texture2D canvas = r != null ? r.material.mainTexture as Texture2D : null;
		if (canvas != null) s += " texture " + canvas.width + "x" + canvas.height + " eaten " + Array.FindAll(canvas.GetPixels32(), c => c.a == 0).Length + " px";
		Console.WriteLine(s);
		foreach (Transform child in t) Show(child, indent + "  ");
	}

	/// <summary>
	/// At most one decimal: 12.34 prints as 12.3, and -3 as -3.
	/// </summary>
	static string Pos(Vector3 p) { return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#})", p.x, p.y); }

	static void PrintStack() { Console.WriteLine("stack: " + string.Join(" > ", GameNavigationController.Instance.stateStack)); }
}
