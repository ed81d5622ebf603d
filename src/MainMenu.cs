/*
 * Runs the main menu: each frame it polls Escape and the left mouse button, raycasting from the UI
 * camera on press for click feedback and on release to act on the name of the collider hit.
 * Buttons either call GeneralManager (sharing, ads, rating), open an external link, or swap
 * screens by activating another object and deactivating this one. Because the menu is switched off
 * and on this way, OnEnable runs on each return and re-prepares the screen. OnGUI tracks dragging
 * so a release that ends a drag does nothing.
 */
using UnityEngine;
using TapjoyUnity;

public class MainMenu : MonoBehaviour {
	
	public GameObject totalCoinsGO, showCase, showCaseCar;
	
	public GameObject exitPopup;
	public Camera uiCamera;
	public Renderer[] menuButtonRenders;
	public Texture[] buttonTexture;
	/// <summary>
	/// Shared by MouseDown and MouseUp; each raycast overwrites it.
	/// </summary>
	public RaycastHit hit;
	public GameObject storeObject, carSelection;
	
	public string[] reviewUrls;
	public string[] MoreUrls;
	
	public GameObject newGame;
	
	
	
	void Start()
	{
		Debug.Log("MainMenu.cs is Attached to "+gameObject.name);
	}
	
	void Awake()
	{
		// Removes a leftover splash root found by name; if none exists, nothing happens.
		GameObject splashScreen = GameObject.Find("Root_SplashScreen");
		if(splashScreen!= null)
		{
			Destroy(splashScreen);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The active check stops repeated presses from re-opening a popup that is already shown.
		if(Input.GetKeyDown(KeyCode.Escape) && exitPopup.activeSelf == false)
		{
			Debug.Log("back key");
			exitPopup.SetActive(true);
		}
		
		if(Input.GetKeyDown(KeyCode.Mouse0))
		{
			MouseDown(Input.mousePosition);
		}
		if(Input.GetKeyUp(KeyCode.Mouse0))
		{
			MouseUp(Input.mousePosition);
		}
	}
	
	void OnDisable()
	{
	}
	
	void OnEnable()
	{
		
		// Connects only when not already connected, then asks for the currency balance on every
		// show.
		if (!Tapjoy.IsConnected) {
			Tapjoy.Connect();
		}
		Tapjoy.GetCurrencyBalance();
		totalCoinsGO.SetActive(false);
		showCase.SetActive(false);
		showCaseCar.SetActive(false);
		
		
		
		Debug.Log ("MainMenu OnEnable");
		
		randForGameToPromote = Random.Range(1, 100);
		
		GeneralManager.instance.ShowBanner();
		
		if(GeneralManager.instance.textureForIcon != null)
		{
			newGame.GetComponent<Renderer>().material.mainTexture = GeneralManager.instance.textureForIcon;
		}
		
		
		GoogleAnalyticsV3.instance.LogScreen("MainMenu");
	}
	
	/// <summary>
	/// Reflects only the latest GUI event, so it is true when the most recent event was a drag.
	/// </summary>
	bool isDrag = false;
	void OnGUI()
	{
		if(Event.current.type == EventType.MouseDrag)
		{
			isDrag = true;
		}
		else
		{
			isDrag = false;
		}
	}
	
	#region button pressed
	void MouseUp(Vector3 position)
	{
		// A release that ends a drag is ignored so scrolling or swiping does not trigger a button.
		if(isDrag)
			return;
		
		Ray ray = uiCamera.ScreenPointToRay(position);
		
		// Casts at most 500 units; a miss does nothing.
		if (Physics.Raycast(ray,out hit,500))
		{
			// Matches exact collider names; any other name falls through with no action.
			switch (hit.collider.name)
			{
			case "TW":
				GeneralManager.instance.ShowTwitterShare();
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "TwitterPressed", "", 0);
				
				break;
			
			case "FB":
			case "FbSticker":
				GeneralManager.instance.MainMenuFBPressed();
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "FBPressed", "", 0);
				break;
	
			
			
			case "NewGame":
				{
					GoogleAnalyticsV3.instance.LogEvent("MainMenu", "NewGamePressed", "", 0);
					// The stored link is used if present; otherwise the built-in store link is
					// opened.
					Application.OpenURL(PlayerPrefs.GetString("LinkOfGameToPromote", "https://play.google.com/store/apps/details?id=air.SpeedCarRacing"));
				}
				break;
			
			case "Play":
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "PlayPressed", "", 0);
				
				// The next screen is activated before this one is deactivated, which also stops
				// this object's Update.
				this.carSelection.SetActive(true);
				this.gameObject.SetActive(false);
				break;
			
			case "Store":
				storeObject.SetActive(true);
				this.gameObject.SetActive(false);
				break;
			
			case "Feedback":
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "FeedbackPressed", "", 0);
				Application.OpenURL("mailto:feedback@studio.example?subject=Feedback - Speed - Traffic Racer(Android)");
				break;
			
			case "more":
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "MoreGamesPressed", "", 0);
				GeneralManager.instance.ShowInterstitial(true);
				break;
			
			case "RateUs":
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "RateUsPressed", "", 0);
				GeneralManager.instance.RateUsNow();
				
				break;
			
			case "Quit":
				GoogleAnalyticsV3.instance.LogEvent("MainMenu", "QuitPressed", "", 0);
				exitPopup.SetActive(true);
				break;
			}
		}
	}
	
	#endregion
	
	/// <summary>
	/// Gives sound and a punch-scale on any hit collider, including ones that have no action on
	/// release.
	/// </summary>
	private void MouseDown(Vector3 position)
	{
		Ray ray = uiCamera.ScreenPointToRay(position);
		if (Physics.Raycast(ray,out hit,500))
		{
			SoundController.Static.PlayClickSound();
			Debug.Log("mouse hit on "+hit.collider.name);
			iTween.PunchScale(hit.collider.gameObject, new Vector3(2, 2, 0), 0.3f);
		}
	}
	
	int randForGameToPromote;
}
