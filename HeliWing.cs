/*
 * Spins this object about its local Y axis at wingsSpeed degrees per second, negated when reverse
 * is set; both are static and shared by every instance.
 */
using UnityEngine;

[System.Serializable]
public class HeliWing : MonoBehaviour {
	
	public GameObject topfan;
	public static float wingsSpeed;
	public static bool reverse;

	public Vector3 LocalOffset;
	
	void Start () {
		wingsSpeed = 0;
	}
	
	void Update () {
		if(reverse)
			transform.Rotate(0, -wingsSpeed * Time.deltaTime, 0);
		else
			transform.Rotate(0, wingsSpeed * Time.deltaTime, 0);	
			// Runs in both branches: each instance subtracts 50 per frame, and the speed is
			// clamped at zero.
			wingsSpeed-=50;
			if(!(wingsSpeed > 0))
			wingsSpeed = 0;
	}
}
