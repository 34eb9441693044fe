/*
 * Turns topfan by 15 degrees per frame on X and Y, plus wingsSpeed degrees per second on Z.
 */
using UnityEngine;

[System.Serializable]
public class HeliWing1 : MonoBehaviour {
	
	public GameObject topfan;
	public float wingsSpeed = 20;

	public Vector3 LocalOffset;
	
	void Update () {
		topfan.transform.Rotate(15, 15, wingsSpeed * Time.deltaTime);
		
	}
}
