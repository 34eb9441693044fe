/*
 * Within six units of the player the zombie turns and walks toward them. Within one unit it also
 * casts a ray ahead to damage them.
 */
using UnityEngine;


public class zombieAttack : MonoBehaviour {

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
        if (playerDistance < 1)
        {

            attack();

        }


        if (playerDistance < 6)
        {

            lookAtPlayer();
        }

        if (playerDistance < 6)
        {

            chase();

        }
	}


    void lookAtPlayer()
    {

        Quaternion rotation = Quaternion.LookRotation(player.position - transform.position);

        // Slerp by deltaTime times rotationDamping eases the turn; a larger damping value turns
        // faster.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationDamping);


    }

    void chase()
    {

            // Moves along the zombie's own forward axis, so it relies on lookAtPlayer to point
            // that axis at the player.
            transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);

        
    }


    void attack()
    {

        RaycastHit hit;

        if (Physics.Raycast(transform.position, transform.forward, out hit))
        {
            if (hit.collider.gameObject.tag == "Player")
            {
                // Takes one point per frame while the ray hits the player, so damage depends on
                // the frame rate.
                hit.collider.gameObject.GetComponent<playerHealth>().health--;
            }
        
        
        }

    }
}
