/*
 * Ends a level on trigger contact. A Finish-tagged collider freezes time, shows the complete
 * panel, saves progress and shows ads. A Crash-tagged one shows the crash object, then the fail
 * panel two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class levelcomplete : MonoBehaviour
{
    public GameObject levelcomp;
    public GameObject levelfail;
    public GameObject Crash;
    void Start()
    {
    }
    void Update() {
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Finish")
        {
            RCCCarControllerV2.SteeringDraw = true;
            Time.timeScale = 0;
            levelcomp.SetActive(true);

            int count = PlayerPrefs.GetInt("count");
            print("Var old value: " + count);
            // Count only grows when the finished level is beyond saved progress: with count 3,
            // finishing level 4 saves 4, while replaying level 2 keeps 3.
            if (MainMenu.LevelSelected > count)
            {
                count++;
            }
            print("Var new value: " + count);
            PlayerPrefs.SetInt("count", count);
            AdsManager.Instance.ShowUnityAddAndAdmob();
        }
        else if (other.gameObject.tag == "Crash")
        {
            RCCCarControllerV2.SteeringDraw = true;
            Crash.SetActive(true);
            StartCoroutine(ShowLevelFail());
        }

    }
    IEnumerator ShowLevelFail()
    {
        // WaitForSeconds runs on scaled time, so time is frozen only after this wait; freezing
        // first would stop the wait from ever ending.
        yield return new WaitForSeconds(2);
        Crash.SetActive(false);
        Time.timeScale = 0;
        levelfail.SetActive(true);
        AdsManager.Instance.ShowHeyzappUnityAndAdmob();
    }
}
