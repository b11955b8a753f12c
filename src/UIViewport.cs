using UnityEngine;

/// <summary>
/// This script makes it possible to show a snapshot of one object inside another object's bounds. For example: a mini-map.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Camera used to project the viewport corners to the screen.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Top-left corner of the viewport in world space.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Bottom-right corner of the viewport in world space.
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// Size to use if the target camera is orthographic.
	/// </summary>

	public float fullSize = 1f;
	
	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		// If either corner is unset, the camera keeps its last rect and enabled state.
		if (topLeft != null && bottomRight != null)
		{
			// Only the top-left corner's activity toggles the camera.
			if( topLeft.gameObject.activeInHierarchy == true )
			{
				Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Screen y grows upward, so the bottom-right corner gives the rect's bottom edge.
				// On a 1000x500 screen, v0 (100,400) and v1 (300,100) give (0.1, 0.2, 0.2, 0.6).
				Rect rect = new Rect(
					v0.x / Screen.width,
					v1.y / Screen.height,
					(v1.x - v0.x) / Screen.width,
					(v0.y - v1.y) / Screen.height );

				float size = fullSize * rect.height;

				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;

				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
