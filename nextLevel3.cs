/*
 * Click handler that logs, then loads the scene named level 3.
 */
using UnityEngine;

public class nextLevel3 : MonoBehaviour {

    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
        Debug.Log("Level 3");
        Application.LoadLevel("level 3");
    }
}
