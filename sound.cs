using UnityEngine;

public class sound : MonoBehaviour {

    public AudioClip horror;
    
	void Start () {

        // Starts the clip once at scene start; looping depends on the AudioSource setting.
        audio.clip = horror;
        audio.Play();
	
	}
	
	// Update is called once per frame
	void Update () {
      
        
	
	}
}
