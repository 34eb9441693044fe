using UnityEngine;

public class Enemy : MonoBehaviour {

    public float currentHealth;
    public float fullHealth;

    public bool isEnter = false;


	// Use this for initialization
	void Start () {

        // Overwrites any Inspector value; later fullHealth changes aren't reapplied.
        currentHealth = fullHealth;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
