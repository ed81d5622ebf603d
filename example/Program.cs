// Does the engine's part for the menu scene: Build() makes the scene in code and wires its public fields as the scene
// file would; Main builds it, then runs its arguments in order (see README.md) and prints the texts the scene shows.
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;

public static class Program
{
	public static TextMesh coins, notice;
	public static GUIText floatText;
	static float slot;

	public static GameObject Get(string name) => GameObject.all.Find(g => g.name == name);

	static GameObject Child(string name, GameObject parent) => new GameObject(name) { parent = parent };

	// Buttons are boxes side by side, so none overlaps another.
	static void Button(string name, GameObject screen)
	{
		var box = Child(name, screen).AddComponent<Collider>();
		box.center = new Vector3(slot += 10, 0, 0);
		box.size = new Vector3(8, 8, 0);
	}

	// Fields are set while the screen is hidden, as a scene sets them before OnEnable.
	static T Screen<T>(string name) where T : MonoBehaviour, new()
	{
		var screen = new GameObject(name);
		screen.SetActive(false);
		return screen.AddComponent<T>();
	}

	public static void Build()
	{
		Engine.Reset();
		slot = 0;
		new GameObject("Root_SplashScreen");
		var camera = new GameObject("UICamera").AddComponent<Camera>();
		var sound = new GameObject("Click");
		sound.AddComponent<SoundController>().click = sound.AddComponent<AudioSource>();
		new GameObject("GeneralManager").AddComponent<GeneralManager>();
		new GameObject("VideoAdManager").AddComponent<VideoAdManager>();
		new GameObject("ChartBoostManager").AddComponent<ChartBoostManager>();
		var cars = new GameObject("CarSelection");
		var levels = new GameObject("LevelSelection");
		cars.SetActive(false);
		levels.SetActive(false);

		var freeCoins = Screen<freeCoinsADpromotion>("FreeCoins");
		freeCoins.uiCamera = camera;
		freeCoins.notice = notice = Child("Notice", freeCoins.gameObject).AddComponent<TextMesh>();
		Button("WatchVideo", freeCoins.gameObject);
		Button("Close", freeCoins.gameObject);

		var shop = Screen<ShopScreen>("Shop");
		shop.uiCamera = camera;
		shop.carSelection = cars;
		shop.levelSelectionScreen = levels;
		shop.freeCoinsScreen = freeCoins.gameObject;
		shop.totalCoins = coins = Child("TotalCoins", shop.gameObject).AddComponent<TextMesh>();
		Button("FreeCoinsButton", shop.gameObject);
		Button("Back", shop.gameObject);

		var menu = Screen<MainMenu>("MainMenu");
		menu.uiCamera = camera;
		menu.storeObject = shop.gameObject;
		menu.carSelection = cars;
		menu.exitPopup = new GameObject("ExitPopup");
		menu.exitPopup.SetActive(false);
		menu.totalCoinsGO = new GameObject("Coins");
		menu.showCase = new GameObject("ShowCase");
		menu.showCaseCar = new GameObject("ShowCaseCar");
		foreach (var name in "TW FB FbSticker NewGame Play Store Feedback more RateUs Quit".Split(' ')) Button(name, menu.gameObject);
		menu.newGame = Get("NewGame");
		menu.newGame.AddComponent<Renderer>().material.mainTexture = new Texture();
		menu.gameObject.AddComponent<HideFBSticker>().goToHide = Get("FbSticker");
		menu.gameObject.SetActive(true);

		var floatTest = new GameObject("FloatTest");
		floatTest.AddComponent<floatTruncateTest>().guiText = new[] { floatTest.AddComponent<GUIText>(), floatText = floatTest.AddComponent<GUIText>() };
		Engine.Frame();
	}

	// Escape presses the back key; a name clicks that button (a press frame, then a release frame), or empty space
	// when no button has that name; a drag frame between them makes the release end a drag.
	public static void Click(string name, bool drag = false)
	{
		if (name == "Escape")
		{
			Input.down.Add(KeyCode.Escape);
			Engine.Frame();
			return;
		}
		Input.mousePosition = Get(name)?.GetComponent<Collider>()?.center ?? new Vector3();
		Input.down.Add(KeyCode.Mouse0);
		Engine.Frame();
		if (drag)
		{
			Event.current.type = EventType.MouseDrag;
			Engine.Frame();
		}
		Input.up.Add(KeyCode.Mouse0);
		Engine.Frame();
	}

	public static void Main(string[] args)
	{
		Build();
		foreach (var arg in args)
		{
			if (arg == "+unityads") Advertisement.ready = true;
			else if (arg == "+adcolony") AdColony.ready = true;
			else if (arg == "+chartboost") Chartboost.ready = true;
			else if (arg.StartsWith("level:"))
			{
				levelSelection.levelName = arg.Substring(6);
				new GameObject("LevelLoader").AddComponent<GotoNextLevel>();
				for (int i = 0; i < 11; i++) Engine.Frame();
			}
			else Click(arg);
		}
		Debug.Log("Shop coins: " + coins.text + " | FreeCoins notice: " + notice.text + " | float test: " + floatText.text);
	}
}
