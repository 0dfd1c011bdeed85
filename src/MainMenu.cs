/*
 * Drives the main menu. On start it shows two large native ads, then after ten seconds swaps the
 * loading object for the main panel, and it hides lock images according to the saved "count"
 * progress value. Buttons move between the main, level and quit panels, change which native ads
 * are shown and show interstitials. Each LevelN method stores its number in the static
 * LevelSelected and loads scene index 2, where levelcomplete reads it back. The sound buttons
 * pause or resume audio through AudioListener.pause.
 */
using UnityEngine;
using System.Collections; 
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MainMenu : MonoBehaviour {
	public GameObject MainPanel;
	public GameObject QuitPanel;
    public GameObject Levels;
    public GameObject  SoundOff;
    public GameObject SoundOn;
    /// <summary>
    /// Static, so it keeps its value across scene loads; levelcomplete compares it with the saved
    /// count to decide whether progress advances.
    /// </summary>
    public static int LevelSelected;
    public GameObject Loadin;
    /// <summary>
    /// Entry i is hidden in Start once the saved count is greater than i.
    /// </summary>
    public GameObject[] lockImages;
    public GameObject[] SelectionlockImages;
    /// <summary>
    /// Set once the selection lock for twenty completed levels has been removed.
    /// </summary>
    bool unLock;
    bool Unlock2;
  
    void Start () 
	
	{

        
            StartCoroutine(LoadingScr());
        
        
        // GetInt returns 0 when the key has never been saved, so a first run hides no lock images.
        int count = PlayerPrefs.GetInt("count");
        print("Var get value: " + count);
        // For example, a saved count of 3 hides lockImages[0], [1] and [2]; the count must not
        // exceed the array length.
        for (int i = 0; i < count; i++)
        {
            lockImages[i].SetActive(false);
        }
        // Reaching twenty completed levels also removes the first selection lock.
        if (count >= 20 && !unLock)
        {
            SelectionlockImages[0].SetActive(false);
            unLock = true;

         
        }



    }
   
	
	void Update ()
    {
		// The quit panel replaces the two large native ads with a small bottom one; no() reverses
		// this swap.
		if (Input.GetKeyDown(KeyCode.Escape))
        {
            QuitPanel.SetActive(true);
            AdsManager.Instance.DestroyNativeLargeTopLeft();
            AdsManager.Instance.DestroyNativeLargeTopRight();
            AdsManager.Instance.ShownativeaddsmallBottomCentre();
            AdsManager.Instance.ShowInterstitial();
        }
	}
	
	
	public void play ()
	{
            // The large native ads are removed while the level list is shown, and Back restores
            // them.
            AdsManager.Instance.DestroyNativeLargeTopLeft();
            AdsManager.Instance.DestroyNativeLargeTopRight();
		    MainPanel.SetActive(false);
            Levels.SetActive (true);
		
		}
    public void Back()
    {
        MainPanel.SetActive(true);
        Levels.SetActive(false);
        AdsManager.Instance.ShownativeaddLargeTopRight();
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// This plays the click, which ignores the listener's pause, pauses all other audio and then shows
    /// the SoundOff button.
    /// </summary>
    public void sound_on() 
	{
        this.GetComponent<AudioSource>().ignoreListenerPause = true;
        this.GetComponent<AudioSource>().Play();
        AudioListener.pause = true;
        SoundOn.SetActive(false);
        SoundOff.SetActive(true);
    }
	
	
	public void sound_off()
	{
        // If sound_on ran earlier, this source still ignores the listener pause, so the click is
        // audible even though it plays before audio is resumed.
        this.GetComponent<AudioSource>().Play();
        AudioListener.pause = false;
        SoundOff.SetActive(false);
        SoundOn.SetActive(true);
    }
	
	public void yes()
	{
		// Has no effect in the editor, only in a built player.
		Application.Quit ();
	}
	
	public void no()
	{
		QuitPanel.SetActive (false);
		MainPanel.SetActive (true);
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShownativeaddLargeTopRight();
        AdsManager.Instance.DestroyNativeSmallBottomCentre();
    }
	public void more()
	{
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }
    /// <summary>
    /// Every LevelN method hides the level list, shows the loading object, loads scene 2 and
    /// records N in LevelSelected.
    /// </summary>
    public void Level1()
    {
        // Time.timeScale is global and survives scene loads, and the level end screens set it to
        // 0, so it is reset to 1 here.
        Time.timeScale = 1;
        Levels.SetActive(false);
        Loadin.SetActive(true);
        // Every level uses scene 2, and LevelSelected is the only value that tells that scene
        // which level was chosen.
        Application.LoadLevel(2);
        LevelSelected = 1;
       
        AdsManager.Instance.ShowInterstitial();

    }
    /// <summary>
    /// Same steps as Level1, with LevelSelected set to 2.
    /// </summary>
    public void Level2()
    {
        Time.timeScale = 1;
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 2;
        AdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// Same load steps with LevelSelected 3, but without resetting Time.timeScale.
    /// </summary>
    public void Level3()
    {
        
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 3;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level4()
    {
       
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 4;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level5()
    {
      
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 5;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level6()
    {
        
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 6;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level7()
    {
        
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 7;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level8()
    {
       
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 8;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level9()
    {
       
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 9;
        AdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// Level 10: same steps, LevelSelected 10.
    /// </summary>
    public void Level10()
    {
        
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 10;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level11()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 11;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level12()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 12;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level13()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 13;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level14()
    {
        
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 14;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level15()
    {   
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 15;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level16()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 16;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level17()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 17;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level18()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 18;
        AdsManager.Instance.ShowInterstitial();
    }
    public void Level19()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 19;
        AdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// The last level; finishing it with a saved count of 19 raises count to 20, which unlocks
    /// SelectionlockImages[0] on the next menu start.
    /// </summary>
    public void Level20()
    {
        Levels.SetActive(false);
        Loadin.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 20;
        AdsManager.Instance.ShowInterstitial();
    }
    /// <summary>
    /// Runs from Start: the large ads appear at once, and the main panel only after the ten-second
    /// wait.
    /// </summary>
    IEnumerator LoadingScr()
    {
        AdsManager.Instance.ShownativeaddLargeTopLeft();
        AdsManager.Instance.ShownativeaddLargeTopRight();
       
        yield return new WaitForSeconds(10);
        Loadin.SetActive(false);
        MainPanel.SetActive(true);
    }
}
