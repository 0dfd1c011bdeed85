/*
 * Waits ten seconds after the scene starts, then restores normal time, loads scene index 1 and
 * asks AdsManager to show two large native ads.
 */
using System.Collections;
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(LoadingScr());
    }
	
	// Update is called once per frame
	void Update ()
    {
       
    }
    public GameObject LoadingScreen;
    IEnumerator LoadingScr()
    {
       
        yield return new WaitForSeconds(10);
        Time.timeScale = 1f;
        Application.LoadLevel(1);
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShownativeaddLargeTopRight();
       
    }
}
