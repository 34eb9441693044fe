using UnityEngine;

/// <summary>
/// On the enemy helicopter. Once GameManager.HeliDowned is set it falls, and when it hits an object
/// tagged "Terrain" it raises isterrainhit once, so GameManager plays the crash sound.
/// </summary>
public class helidestoryscript : MonoBehaviour {

	public static bool isterrainhit = false;
	public float fallSpeed = 10f;
	bool crashed;

	void Update () {
		if(GameManager.HeliDowned && !crashed)
			transform.position -= Vector3.up * fallSpeed * Time.deltaTime;
	}

	void OnCollisionEnter(Collision collision) {
		if(GameManager.HeliDowned && !crashed && collision.gameObject.tag == "Terrain"){
			crashed = true;
			isterrainhit = true;
		}
	}
}
