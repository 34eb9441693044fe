/*
 * Pauses the game on click by zeroing Time.timeScale, disabling mouse look and both nozzle fire
 * handlers, showing the pause panel and showing a StartApp ad.
 */
using UnityEngine;

public class pause : MonoBehaviour {

    public GameObject mouseLook;
    public GameObject nozelLeft;
    public GameObject nozelRight;
    public dfPanel pausePanel;
    public static bool addCheck;
	// Use this for initialization
	void Start () {
        // The SDK is initialised and an ad preloaded here, so a paused game has one ready to show.
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }
	
	
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {


        addCheck = true;
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
            mouseLook.GetComponent<MouseLock>().enabled = false;
            nozelLeft.GetComponent<fireEvent>().enabled = false;
            nozelRight.GetComponent<fireEventtwo>().enabled = false;
            pausePanel.IsVisible = true;



            if (addCheck)
            {
                addCheck = false;
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
            }
        }
       
    }
}
