/*
 * Tracks player health and keeps the health bar fill in step with it. On death it destroys the
 * player, shows the game-over panel and shows a Heyzap interstitial once.
 */
using UnityEngine;

public class playerHealth : MonoBehaviour {

    public static bool isPlayerAlive = true;
    public float fullHealth;
    public float health;
    public dfPanel gameOver;
    public dfSprite healthbar;
    public bool addCheck;
	
    void Start()
    {

        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        addCheck = true;
        fullHealth = health;
        healthbar.FillAmount = health / fullHealth;
    }

	// Update is called once per frame
	void Update () {

        // The test is strictly below zero, so health 0 still counts as alive.
        if (health < 0 )
        {

            Destroy(gameObject);
            gameOver.IsVisible = true;
             
            if (addCheck)
            {
                addCheck = false;
                HZInterstitialAd.show("default");
            }
        }
        // Health 25 of a full 100 gives a fill of 0.25.
        healthbar.FillAmount = health / fullHealth;
       
        
	}
}
