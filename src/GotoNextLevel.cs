using UnityEngine;
using System.Collections;

public class GotoNextLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(StartNextLevel());
	}
	
	IEnumerator StartNextLevel()
	{
		// Waits one second, then loads the scene named by levelSelection.levelName.
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(levelSelection.levelName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
