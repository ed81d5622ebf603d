using UnityEngine;

public class HideFBSticker : MonoBehaviour {

	public GameObject goToHide;
	
	void OnEnable()
	{
		if(PlayerPrefs.GetInt("FBPressed", 0) == 1)
			goToHide.SetActive(false);
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
