using UnityEngine;

// A panel opened by GameNavigationController.
public class BasePanel : MonoBehaviour {

	public GameNavigationController.GameState state;
	public bool isPopup;
}
