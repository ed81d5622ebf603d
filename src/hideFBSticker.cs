using UnityEngine;

public class HideFBSticker : MonoBehaviour {

	public GameObject goToHide;
	
	void OnEnable()
	{
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
