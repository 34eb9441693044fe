/*
 * Applies bullet hits on a zombie's head trigger to the Enemy health on its parent object. The
 * killing hit destroys the parent one second later, and any other hit shows blood and a hit
 * animation. The inherited isEnter flag stops one bullet from counting twice while it stays
 * inside.
 */
using UnityEngine;
using System.Collections;

public class headshotFat : Enemy {

    public GameObject blood;
    public Collider zombieCollider1;
    public GameObject zombieAnim;
    void OnTriggerEnter(Collider collision)
    {
        


        if (collision.gameObject.tag == "bullet")
        {
            if (!isEnter)
            {


                Enemy ehp = gameObject.transform.parent.gameObject.GetComponent<Enemy>();
                // Pre-decrement tests the new value: health 2 survives and drops to 1, while
                // health 1 dies.
                if (--ehp.currentHealth <= 0)
                {
                    // Disabling this collider stops further hits during the one second before the
                    // parent is destroyed.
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
        Debug.Log("Head Shot activated");
        yield return new WaitForSeconds(2);
        // Costs a second health point after the two-second wait.
        gameObject.transform.parent.gameObject.GetComponent<Enemy>().currentHealth--;
        blood.SetActive(false);
    }
}
