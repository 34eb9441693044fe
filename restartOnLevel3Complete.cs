/*
 * Complete-screen button that reloads the level 3 scene when clicked.
 */
using UnityEngine;

public class restartOnLevel3Complete : MonoBehaviour {

    
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {

        Application.LoadLevel("level 3");
    }

    
}
