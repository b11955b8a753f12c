// Stand-in for the paint-to-erase component: the touched pixels of a full-screen quad's texture turn clear.
using UnityEngine;

namespace unitycoder_EatingPaint
{
	public class EatingPaint : MonoBehaviour
	{
		public Texture2D customBrush;
		public int brushSize = 64;
		Texture2D canvas;
		bool[] brush;
		int brushWidth, brushHeight;

		// A writable copy of the renderer's main texture becomes its main texture.
		public void InitializeEverything()
		{
			Material m = GetComponent<Renderer>().material;
			Texture t = m.mainTexture;
			canvas = new Texture2D(t.width, t.height);
			if (t is Texture2D source) canvas.SetPixels32(source.GetPixels32());
			canvas.Apply();
			m.mainTexture = canvas;
		}

		// The brush mask: the custom brush's non-clear pixels, else a round brush of brushSize.
		public void ReadCurrentCustomBrush()
		{
			if (customBrush != null)
			{
				brushWidth = customBrush.width;
				brushHeight = customBrush.height;
				Color32[] p = customBrush.GetPixels32();
				brush = new bool[p.Length];
				for (int i = 0; i < p.Length; i++) brush[i] = p[i].a > 0;
				return;
			}
			brushWidth = brushHeight = brushSize;
			brush = new bool[brushSize * brushSize];
			float r = brushSize / 2f;
			for (int y = 0; y < brushSize; y++)
				for (int x = 0; x < brushSize; x++)
					brush[y * brushSize + x] = (x + 0.5f - r) * (x + 0.5f - r) + (y + 0.5f - r) * (y + 0.5f - r) <= r * r;
		}

		// While the mouse is down, erases under the brush centred on the touched canvas pixel.
		void Update()
		{
			if (!Input.GetMouseButton(0)) return;
			int w = canvas.width, h = canvas.height;
			int cx = (int)(Input.mousePosition.x * w / Screen.width), cy = (int)(Input.mousePosition.y * h / Screen.height);
			if (cx < 0 || cy < 0 || cx >= w || cy >= h) return;
			Color32[] p = canvas.GetPixels32();
			for (int y = 0; y < brushHeight; y++)
				for (int x = 0; x < brushWidth; x++)
				{
					int px = cx - brushWidth / 2 + x, py = cy - brushHeight / 2 + y;
					if (brush[y * brushWidth + x] && px >= 0 && py >= 0 && px < w && py < h) p[py * w + px].a = 0;
				}
			canvas.SetPixels32(p);
			canvas.Apply();
		}
	}
}
