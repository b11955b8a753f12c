/*
 * Closes itself: five seconds after Start it plays its TweenAlpha forward, and it pops the top
 * panel one second later.
 */
using UnityEngine;

public class StoreCongratzPopup : BasePanel {

    // Use this for initialization
    void Start () {

        Invoke("HidePopup",5f);
		
	}

    void HidePopup(){
        gameObject.GetComponent<TweenAlpha>().PlayForward();
        Invoke("PopPanel",1f);
    }

    void PopPanel(){
        GameNavigationController.Instance.PopMenu();
    }

}
