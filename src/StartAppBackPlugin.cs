/*
 * Loads a StartApp ad at start; on Escape release, quits unless StartAppWrapper.onBackPressed
 * returns true.
 */
using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	void Start () {
		StartAppWrapper.loadAd();
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape) && !StartAppWrapper.onBackPressed(gameObject.name)){
			exit();
		}
	}

	void exit()
	{
		Application.Quit ();
	}
}
