/*
 * Checks that a viewport component turns two world-space corner transforms into a normalized
 * camera rect and an orthographic size, and switches its camera off once a corner goes inactive.
 */
using UnityEngine;
using Xunit;

public class UIViewportTests
{
	[Fact]
	public void CornersOnScreenSetTheCameraRectAndAnInactiveCornerTurnsItOff()
	{
		Engine.Reset();
		Screen.width = 1000;
		Screen.height = 500;
		Camera main = new GameObject("Main Camera").AddComponent<Camera>();
		// With orthographic size 1 on a 1000x500 screen, one world unit spans 250 pixels around
		// the centre (500, 250), so x -1.6 lands on pixel 100 and y 0.6 on pixel 400.
		main.tag = "MainCamera";
		main.orthographic = true;
		main.orthographicSize = 1;
		GameObject topLeft = new GameObject("topLeft"), bottomRight = new GameObject("bottomRight");
		// On this screen these corners fall on the pixels (100, 400) and (300, 100).
		topLeft.transform.position = new Vector3(-1.6f, 0.6f, 0);
		bottomRight.transform.position = new Vector3(-0.8f, -0.6f, 0);
		GameObject view = new GameObject("Viewport");
		Camera camera = view.AddComponent<Camera>();
		UIViewport viewport = view.AddComponent<UIViewport>();
		viewport.topLeft = topLeft.transform;
		viewport.bottomRight = bottomRight.transform;
		viewport.fullSize = 2;
		Engine.Frame();

		// Expected rect: x 100/1000 = 0.1, y from the bottom corner 100/500 = 0.2, width
		// (300-100)/1000 = 0.2, height (400-100)/500 = 0.6.
		Assert.Equal(0.1f, camera.rect.x, 4);
		Assert.Equal(0.2f, camera.rect.y, 4);
		Assert.Equal(0.2f, camera.rect.width, 4);
		Assert.Equal(0.6f, camera.rect.height, 4);
		// 1.2 is fullSize 2 times the height fraction 0.6.
		Assert.Equal(1.2f, camera.orthographicSize, 4);
		Assert.True(camera.enabled);

		topLeft.SetActive(false);
		Engine.Frame();
		Assert.False(camera.enabled);
	}
}
