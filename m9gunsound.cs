/*
 * Switches the AudioSource clip to the fire or zombie-death sound and plays it, so each call cuts
 * off whatever clip was playing.
 */
using UnityEngine;

public class m9gunsound : MonoBehaviour {



    public AudioClip fireSound;
   
	public AudioClip zombieDie;

    
	
	void Start () {

        
	
	}
    public void soundPlay(){
        
	audio.clip = fireSound;
        audio.Play();

    }
	
	public void zombieDiePlay(){
		audio.clip = zombieDie;
		audio.Play();
	}

	// Update is called once per frame
	void Update () {
        
        
	
	}
}
