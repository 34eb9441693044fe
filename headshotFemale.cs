/*
 * Counts bullet hits on a zombie's head trigger against the health held by the parent's Enemy
 * component. A killing hit disables the given collider and destroys the parent after one second;
 * any other hit runs a two-second reaction with blood and the hit2 animation.
 */
using UnityEngine;
using System.Collections;

public class headshotFemale : Enemy {

    public GameObject blood;
    public Collider zombieCollider1;
    public GameObject zombieAnim;
    void OnTriggerEnter(Collider collision)
    {
        


        if (collision.gameObject.tag == "bullet")
        {
            if (!isEnter)
            {


                Enemy ehp= gameObject.transform.parent.gameObject.GetComponent<Enemy>();
                // The test uses the decremented value, so the zombie dies on the hit that takes
                // health to 0.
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

            // Set after any bullet entry, so later entries are ignored until OnTriggerExit clears
            // it.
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
        // Takes another health point when the reaction ends.
        gameObject.transform.parent.gameObject.GetComponent<Enemy>().currentHealth--;
        blood.SetActive(false);
    }
}
