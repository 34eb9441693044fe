/*
 * Pause-panel restart: hides the panel, restores time and the controls the pause disabled, then
 * reloads level 3.
 */
using UnityEngine;

public class pauseRestartlevel3 : MonoBehaviour {

    public GameObject mouseLook;
    public GameObject nozelLeft;
    public GameObject nozelRight;
    public dfPanel resume;
	
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {

        resume.IsVisible = false;
        // timeScale is global and outlives the scene load, so it is reset to 1 before loading.
        Time.timeScale = 1;
        mouseLook.GetComponent<MouseLock>().enabled = true;
        nozelLeft.GetComponent<fireEvent>().enabled = true;
        nozelRight.GetComponent<fireEventtwo>().enabled = true;
        Application.LoadLevel("level 3");
    }

    
}
