/*
 * Shop screen that raycasts from the UI camera on mouse press for click feedback and on release to
 * act on the hit collider's name. Back returns to level selection when isThisForSnowLevel is set,
 * otherwise to car selection, then hides this screen.
 */
using UnityEngine;
using TapjoyUnity;

public class ShopScreen : MonoBehaviour {
	
	public Camera uiCamera;
	
	public GameObject carSelection;
	public bool isThisIngame;
	public bool isThisForSnowLevel;
	
	public GameObject freeCoinsScreen;
	
	RaycastHit hit;
	
	public GameObject levelSelectionScreen;
	
	public TextMesh totalCoins;
	// Use this for initialization
	void Start () {
		
	}
	void OnDisable()
	{
		// The flag is cleared whenever the screen hides, so it must be set again before each
		// showing from level selection.
		isThisForSnowLevel = false;
	}
	void MouseUp(Vector3 position)
	{
		Ray ray = uiCamera.ScreenPointToRay(position);
		if (Physics.Raycast(ray,out hit,500))
		{
			switch (hit.collider.name)
			{
			case "FreeCoinsButton":
				freeCoinsScreen.SetActive(true);
				break;
			
			case "Back":
				if(isThisForSnowLevel)
					levelSelectionScreen.SetActive(true);
				else
					carSelection.SetActive(true);
				this.gameObject.SetActive(false);
				break;
			}
		}
	}
	
	private void MouseDown(Vector3 position)
	{
			
		Ray ray = uiCamera.ScreenPointToRay(position);
		if (Physics.Raycast(ray,out hit,500))
		{
			SoundController.Static.PlayClickSound();
			iTween.PunchScale(hit.collider.gameObject, new Vector3(2, 2, 0), 0.3f);
			
		}
	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Mouse0))
		{
			MouseDown(Input.mousePosition);
		}
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			MouseUp(Input.mousePosition);
		}
		
		// Refreshed every frame from the stored count (0 if unset), so purchases show without any
		// event.
		if(totalCoins != null)
			totalCoins.text = PlayerPrefs.GetInt("TotalCoins", 0).ToString();
	}
}
