/*
 * Orbits this object around the world origin, about world up, at 20 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class HeliTopFanOrbiter : MonoBehaviour {
	
	public GameObject topfan;

	void Update () {
		transform.RotateAround(Vector3.zero, Vector3.up, 20 * Time.deltaTime);
		
	}
}
