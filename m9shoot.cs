/*
 * Draws a resolution-scaled crosshair and runs a ten-round pistol. fire() gates shots through the
 * check flag, bulletWait spawns each bullet after a short delay, and an empty magazine leads into
 * gunReload and then timetofire. The check flag and bulletCounter are shared by fire() and these
 * coroutines.
 */
using UnityEngine;
using System.Collections;

public class m9shoot : MonoBehaviour {


    public GUIStyle aim;
    public Rect a_pos;
    private bool  check;
    public GameObject gunleft;
    public GameObject bulletright;
    public int bulletCounter;
    public GameObject reload;
    public GameObject reloadButton;
    public GameObject muzzleFlash;
    public AudioClip reloadsound;
    float native_width = 1280F;
    float native_height = 800F;

	// Use this for initialization
	void Start () {

        bulletCounter = 0;
        check = true;
	
	}
    void OnGUI()
    {

        // Scale factors from the 1280x800 layout: a 1920x1200 screen gives 1.5 on both axes, so
        // a_pos stays in design units.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

        GUI.Box(a_pos, string.Empty, aim);
    }






    public void fire()
    {
        if (check) {
            // Ten shots take the counter from 1 to 10; the eleventh call finds 10, skips this
            // branch and starts the reload.
            if (bulletCounter < 10)
            {
                StopAllCoroutines();
                StartCoroutine(bulletWait());

                check = false;
                bulletCounter++;


            }
            else if (bulletCounter >= 9)
            {

                StopAllCoroutines();
                StartCoroutine(gunReload());
                bulletCounter = 0;




            }
        
        
        }
        

    }

    // Update is called once per frame
    void Update()
    {



    }


    IEnumerator bulletWait()
    {
        reloadButton.GetComponent<fireEvent>().enabled = true;
        muzzleFlash.SetActive(true);
        



        // Clearing check in fire() and setting it here limits shooting to one bullet per 0.2
        // seconds.
        yield return new WaitForSeconds(.2f);
        Instantiate(bulletright, gunleft.transform.position, gunleft.transform.rotation);
       
        check = true;
    
    }

    IEnumerator gunReload()
    {

        audio.clip = reloadsound;
        reloadButton.GetComponent<fireEvent>().enabled = false;
        muzzleFlash.SetActive(false);
        
        
        yield return new WaitForSeconds(.1f);
        reload.animation.Play("Reload");
        audio.PlayOneShot(reloadsound);
       // timetofire fires automatically three seconds later, which restarts bulletWait and
       // re-enables the button's fireEvent.
       StartCoroutine( timetofire());
        check = true;
    
    }


    IEnumerator timetofire()
    {

        yield return new WaitForSeconds(3f);
     
        fire();
	}
}
