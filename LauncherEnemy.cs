using UnityEngine;

/// <summary>
/// The rocket-launcher soldier. While the player is within range it fires a rocket every fireRate
/// seconds; each rocket raises isRocketFire, which GameManager reads and clears to play the
/// explosion.
/// </summary>
public class LauncherEnemy : MonoBehaviour {

	public static bool isRocketFire = false;
	public float range = 60f;
	public float fireRate = 4f;
	Transform player;
	float nextFire;

	void Start () {
		player = GameObject.FindWithTag("Player").transform;
		nextFire = Time.time + fireRate;
	}

	void Update () {
		if(player != null && Vector3.Distance(transform.position, player.position) <= range && Time.time >= nextFire){
			nextFire = Time.time + fireRate;
			isRocketFire = true;
		}
	}
}
