/*
 * Shows the gun flash while the button is held, and on every frame of the hold Update plays
 * naliAnim on nosel2 with its audio.
 */
using UnityEngine;

public class fireEventtwo : MonoBehaviour 
{
	public GameObject nosel2;
	bool isFire;
	public GameObject gunFlash;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	public void OnMouseDown(dfControl control, dfMouseEventArgs mouseEvent )
	{
		gunFlash.SetActive(true);
		isFire = true;
	}

	public void OnMouseUp(dfControl control, dfMouseEventArgs mouseEvent )
	{
		gunFlash.SetActive(false);
		isFire = false;
	}


	
	// Update is called once per frame
	void Update () 
	{
		if(isFire)
		{
			nosel2.animation.Play("naliAnim");

			// Checked so the clip is not restarted every frame.
			if(!nosel2.audio.isPlaying)
				nosel2.audio.Play();
		}
	}
}
