/*
 * Handles the fire button for two guns. A press plays the gun sound, shows the muzzle flash and
 * sets a flag. Update turns that flag into a shot, and a 0.2 second coroutine sets it again, so
 * shots repeat while the button is held. The gun used depends on whether an object named M16_anim
 * exists at press or release.
 */
using UnityEngine;
using System.Collections;

public class fireEvent : MonoBehaviour 
{
	public GameObject check;

	public GameObject m16GunFlash;
	public GameObject m16GunAnim;

	bool isFire;
	public GameObject m16FireSound;

	public GameObject m9GunFlash;
	public GameObject m9GunAnim;

	bool isFire2;
	public GameObject m9FireSound;

	//===========================================================
	//stock
	public void OnMouseDown(dfControl control, dfMouseEventArgs mouseEvent)//fireButton MouseDown Events
	{
		if(GameObject.Find("M16_anim") != null)
		{
			m16FireSound.GetComponent<gunSound>().soundPlay();
			m16GunFlash.SetActive(true);
			isFire = true;
		}
		else
		{
			m9FireSound.GetComponent<m9gunsound>().soundPlay();
			m9GunFlash.SetActive(true);
			isFire2 = true;
		}
	}
	
	public void OnMouseUp(dfControl control, dfMouseEventArgs mouseEvent)//fireButton MouseUp Events
	{
		if(GameObject.Find("M16_anim") != null)
		{
			m16GunFlash.SetActive(false);
			isFire = false;
			// Cancels any pending soundDelay so it cannot set isFire again after release.
			StopAllCoroutines();
		}
		else
		{
			m9GunFlash.SetActive(false);
			isFire2 = false;
			StopAllCoroutines();
		}
	}

	void Update()
	{
		if(isFire)
		{
			check.GetComponent<nozelshoot>().fire();
			m16GunAnim.animation.Play("Multiple_Shot");
			StartCoroutine(soundDelay());
			
			// Cleared so fire() runs only once; soundDelay sets it again after 0.2 seconds, about
			// five shots a second while held.
			isFire = false;//semi selector

		}

		if(isFire2)
		{
			check.GetComponent<m9shoot>().fire();
			m9GunAnim.animation.Play("Single_Shot");
			StartCoroutine(m9SoundDelay());
			
			isFire2 = false;//semi

		}
	}
	
	IEnumerator soundDelay()
	{
		yield return new WaitForSeconds(0.2f);
		m16FireSound.GetComponent<gunSound>().soundPlay();
		isFire = true;
	}
	
	IEnumerator m9SoundDelay()
	{
		yield return new WaitForSeconds(0.2f);
		m9FireSound.GetComponent<m9gunsound>().soundPlay();
		isFire2 = true;
	}
}
