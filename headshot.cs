/*
 * Handles bullets entering a zombie's head trigger by taking health from the parent object's Enemy
 * component, then either killing the zombie or playing a hit reaction. The inherited isEnter flag
 * lets a bullet count only once until it leaves the trigger.
 */
using UnityEngine;
using System.Collections;

public class headshot : Enemy {

    public GameObject blood;
    public Collider zombieCollider1;
    public GameObject zombieAnim;
    void OnTriggerEnter(Collider collision)
    {
        
       
       

        if (collision.gameObject.tag == "bullet")
        {
            if (!isEnter)
            {


                // Health lives on the parent's Enemy, not on this head component.
                Enemy ehp= gameObject.transform.parent.gameObject.GetComponent<Enemy>();
                // Compares the value after the decrement, so the hit that takes health to 0 kills.
                if (--ehp.currentHealth <= 0)
                {
                    zombieCollider1.enabled = false;
                    Destroy(gameObject.transform.parent.gameObject, 1);
                }

                else
                {
                    StartCoroutine(zombieHealth1());
                }





            }

            isEnter = true;

            
        }
        
    }

    void OnTriggerExit(Collider collision)
    {
        isEnter = false;
    }

    IEnumerator zombieHealth1()
    {

        blood.SetActive(true);
        zombieAnim.animation.Play("hit2");
        yield return new WaitForSeconds(2);
        // A surviving hit costs one more health point here, two seconds later.
        gameObject.transform.parent.gameObject.GetComponent<Enemy>().currentHealth--;
        blood.SetActive(false);
    }
}
