using UnityEngine;

// While enabled and not held, the tool glides back to where it started.
public class ToolController : MonoBehaviour {

	Vector3 startPosition;
	bool pressed;

	void Awake()
	{
		startPosition = transform.position;
	}

	void OnPress(bool isPressed)
	{
		pressed = isPressed;
	}

	void Update()
	{
		if(!pressed)
		{
			transform.position = Vector3.Lerp(transform.position, startPosition, Time.deltaTime * 10f);
		}
	}
}
