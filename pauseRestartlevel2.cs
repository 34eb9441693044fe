/*
 * Pause-panel restart: hides the panel, undoes the pause's time and control changes, then reloads
 * level 2.
 */
using UnityEngine;

public class pauseRestartlevel2 : MonoBehaviour {

    public GameObject mouseLook;
    public GameObject nozelLeft;
    public GameObject nozelRight;
    public dfPanel resume;
	
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {

        resume.IsVisible = false;
        // timeScale is global and survives the scene load, so the pause must be undone first.
        Time.timeScale = 1;
        mouseLook.GetComponent<MouseLock>().enabled = true;
        nozelLeft.GetComponent<fireEvent>().enabled = true;
        nozelRight.GetComponent<fireEventtwo>().enabled = true;
        Application.LoadLevel("level 2");
    }

    
}
