using UnityEngine;

// A shelf item of CollectingItems: dropped on the table it stays there and the next item comes on.
public class ShelfItem : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "table")
		{
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<UIDragObject>().enabled = false;
			GetComponent<UIWidget>().depth = GameManager.Instance.collectionDepthNumber++;
			GameManager.Instance.collectionItemNumber++;
			SendMessageUpwards("EnableNextItem");
		}
	}
}
