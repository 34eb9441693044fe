/*
 * Shows a crosshair scaled from a 1280x800 layout and fires bullets from the gunleft transform
 * with a twenty-round limit. fire() passes only while check is true and clears it, and bulletWait
 * restores it after spawning the bullet. When the count is spent, gunReload plays the reload and
 * timetofire fires again three seconds later.
 */
using UnityEngine;
using System.Collections;

public class nozelshoot : MonoBehaviour {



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

        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

        GUI.Box(a_pos, string.Empty, aim);
    }




    public void fire()
    {
        if (check) {
            // Twenty shots raise the counter from 0 to 20; the twenty-first call reloads and
            // resets it to 0.
            if (bulletCounter < 20)
            {
                // Stops every coroutine on this component, including a pending gunReload or
                // timetofire, before the new shot.
                StopAllCoroutines();
                StartCoroutine(bulletWait());

                check = false;
                bulletCounter++;


            }
            else if (bulletCounter >= 19)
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
        



        yield return new WaitForSeconds(.2f);
        Instantiate(bulletright, gunleft.transform.position, gunleft.transform.rotation);
       
        check = true;
    
    }

    IEnumerator gunReload()
    {

        audio.clip = reloadsound;
        // Disabling fireEvent on the reload button blocks that input until the automatic shot from
        // timetofire re-enables it.
        reloadButton.GetComponent<fireEvent>().enabled = false;
        muzzleFlash.SetActive(false);
        
        
        yield return new WaitForSeconds(.1f);
        reload.animation.Play("Reload");
        audio.PlayOneShot(reloadsound);
       StartCoroutine( timetofire());
        check = true;
    
    }


    IEnumerator timetofire()
    {

        yield return new WaitForSeconds(3f);
     
        fire();
	}
}
