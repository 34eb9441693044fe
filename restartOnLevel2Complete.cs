/*
 * Complete-screen button that reloads the level 2 scene when clicked.
 */
using UnityEngine;

public class restartOnLevel2Complete : MonoBehaviour {
    
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {

        Application.LoadLevel("level 2");
    }


}
