// UIViewport's example: the scene's part for a viewport camera between two corners given as X0 Y0 X1 Y1.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Expects four numbers in invariant culture: the top-left corner's X0 Y0 and the bottom-right
	/// corner's X1 Y1, in world units.
	/// </summary>
	static void Main(string[] args)
	{
		float[] p = Array.ConvertAll(args, s => float.Parse(s, CultureInfo.InvariantCulture));
		Engine.Reset();
		Camera main = new GameObject("Main Camera").AddComponent<Camera>();
		main.tag = "MainCamera";
		main.orthographic = true;
		main.orthographicSize = 1;
		GameObject topLeft = new GameObject("topLeft"), bottomRight = new GameObject("bottomRight");
		topLeft.transform.position = new Vector3(p[0], p[1], 0);
		bottomRight.transform.position = new Vector3(p[2], p[3], 0);
		GameObject view = new GameObject("Viewport");
		Camera camera = view.AddComponent<Camera>();
		UIViewport viewport = view.AddComponent<UIViewport>();
		viewport.topLeft = topLeft.transform;
		viewport.bottomRight = bottomRight.transform;
		// One frame lets UIViewport apply the corners to the camera before its rect, size and
		// enabled state are printed.
		Engine.Frame();
		Rect r = camera.rect;
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "rect ({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###}) size {4:0.###} camera {5}", r.x, r.y, r.width, r.height, camera.orthographicSize, camera.enabled ? "on" : "off"));
		// With one corner inactive, a second frame shows whether the viewport camera gets switched
		// off.
		topLeft.SetActive(false);
		Engine.Frame();
		Console.WriteLine("top-left corner inactive: camera " + (camera.enabled ? "on" : "off"));
	}
}
