using UnityEngine;

public class quitZombie : MonoBehaviour {

	public dfPanel exit;
	
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
        // On Android the back button maps to Escape; it only shows the exit panel.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            exit.IsVisible = true;
        }

	}
}
