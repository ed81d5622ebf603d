using UnityEngine;

public class floatTruncateTest : MonoBehaviour {

	public GUIText[] guiText;
	
	// Use this for initialization
	void Start () {
		guiText[1].text = string.Empty + 0.3322244f;
	}
	
	// Update is called once per frame
	void Update () {
		// Calls Start every frame, so the second text entry is rewritten each frame.
		Start ();
	}
}
