using UnityEngine;

/// <summary>
/// The camera's look script. Each frame it turns by the drag times the sensitivities, which
/// GameManager sets (0.65, 0.2 while scoped, 0 to lock the view).
/// </summary>
public class MouseLock : MonoBehaviour {

	public static float sensitivityX = 0.65f;
	public static float sensitivityY = 0.65f;

	void Update () {
		transform.Rotate(-Input.GetAxis("Mouse Y") * sensitivityY, Input.GetAxis("Mouse X") * sensitivityX, 0);
	}
}
