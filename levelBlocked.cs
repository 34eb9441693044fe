/*
 * Each frame reads the saved unlock keys and hides the lock button over any level whose key holds
 * its own number.
 */
using UnityEngine;

public class levelBlocked : MonoBehaviour {

    public dfButton level2block;
    public dfButton level3block;
    public dfButton level4block;
    public dfButton level5block;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // PlayerPrefs.GetInt returns 0 for a missing key, so level 2 stays locked until level2 has
        // been saved as 2.
        if (PlayerPrefs.GetInt("level2") == 2)
        {

            level2block.IsVisible = false;
        }

        if (PlayerPrefs.GetInt("level3") == 3)
        {

            level3block.IsVisible = false;
        }


        if (PlayerPrefs.GetInt("level4") == 4)
        {

            level4block.IsVisible = false;
        }


        if (PlayerPrefs.GetInt("level5") == 5)
        {

            level5block.IsVisible = false;
        }
	}
}
