using UnityEngine;

// Spins the fruit about z while enabled.
public class FruitRotation : MonoBehaviour {

	public float speed = 360f; // degrees a second

	void Update()
	{
		transform.localEulerAngles += new Vector3(0, 0, speed * Time.deltaTime);
	}
}
