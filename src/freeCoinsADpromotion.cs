/*
 * Runs the free-coins screen. On each left-button release it casts a ray from the mouse position
 * and asks VideoAdManager for a video on WatchVideo, or hides the screen on Close.
 * ShowNotification writes the coins gained.
 */
using UnityEngine;

public class freeCoinsADpromotion : MonoBehaviour {
	
	public Camera uiCamera;
	public TextMesh notice;
	
	RaycastHit hit;
	
	public void ShowNotification (int coins) {
		notice.text = "+" + coins;
	}
	
	void Update () {
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			MouseUp(Input.mousePosition);
		}
	}
	
	void MouseUp (Vector3 position) {
		Ray ray = uiCamera.ScreenPointToRay(position);
		if (Physics.Raycast(ray,out hit,500))
		{
			switch (hit.collider.name)
			{
			case "WatchVideo":
				VideoAdManager.instance.ShowAdColonyVideo();
				break;
			case "Close":
				gameObject.SetActive(false);
				break;
			}
		}
	}
}
