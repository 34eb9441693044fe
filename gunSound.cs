/*
 * Plays either a firing clip or a zombie death clip through the object's AudioSource, swapping its
 * clip before each play.
 */
using UnityEngine;

public class gunSound : MonoBehaviour {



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
