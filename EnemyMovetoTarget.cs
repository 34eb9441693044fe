using UnityEngine;

/// <summary>
/// A soldier dropped by helienemyscriptt1 turns to its target building, walks there at its own
/// height and stops for good when it arrives.
/// </summary>
public class EnemyMovetoTarget : MonoBehaviour {

	public Transform target;
	public float speed = 1.5f;
	public float arriveDist = 1f;
	bool arrived;

	void Update () {
		if(arrived || target == null)
			return;
		Vector3 goal = new Vector3(target.position.x, transform.position.y, target.position.z);
		if(Vector3.Distance(transform.position, goal) <= arriveDist){
			arrived = true;
			return;
		}
		transform.LookAt(goal);
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
