using UnityEngine;


public class zombieAttack1 : MonoBehaviour {

    public Transform player;
    public float playerDistance;
    public float rotationDamping;
    public float moveSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Once the player is destroyed there is no one left to chase or attack.
        if (player == null)
            return;
        playerDistance = Vector3.Distance( player.position , transform.position);
        // One point per frame while in range, so damage scales with frame rate.
        if (playerDistance < 1)
        {

            attack();

        }


       
        // This variant never turns, so it walks along whatever facing it starts with.
        if (playerDistance < 6)
        {

            chase();

        }
	}


    void chase()
    {

            transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);

        
    }


    void attack()
    {

        RaycastHit hit;

        // The ray uses the fixed facing, so damage lands only if the player is straight ahead.
        if (Physics.Raycast(transform.position, transform.forward, out hit))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                hit.collider.gameObject.GetComponent<playerHealth>().health--;
            }
        
        
        }

    }
}
