/*
 * Drives one enemy soldier toward the player and lets outside code trigger its flame attack.
 * Update is gated by the static GameManager pause flag and a positive GameManager.MAX_HEALTH. It
 * turns model toward player and moves the rigidbody along model's forward axis until the soldier
 * is within 1.6 units. Then it clears jump, so the approach stops for good, and plays runAnim.
 * Attack spawns a short-lived flame, plays the attack clip and raycasts toward checkHitByEnemy,
 * taking 0.4 from the shared health when the first thing hit is tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class HeliSoldierAI : MonoBehaviour {

	/// <summary>
	/// Approach continues only beyond this distance; the arrival test in Update uses its own
	/// literal 1.6, which equals this default.
	/// </summary>
	public float attackDist	= 1.6f;
	public float runDistance = 0.1f;
	public static bool sixtime = true; //true
	
	public Transform player;
	public Transform player2;
	public Transform target;
	public Transform checkHitByEnemy;

	public GameObject firstChild;
	
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public AnimationClip runAnim;
	
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;

	public Transform model;
	
	private float tempspeed;
	
	public float localSpeed = 0.8f;
	
	public GameManager pauseCheck;
	public GameManager gameManager_var;

	/// <summary>
	/// Cleared once the soldier is within 1.6 units, and nothing here sets it back, so the approach
	/// happens only once.
	/// </summary>
	public bool jump = true;
	public bool onetime1 = true;

	public GameObject flame;
	public GameObject rocketPostion;
	public Transform posGo;
	public EnemyMovetoTarget AIScriptInvoke;

	void Start()
	{
		tempspeed = localSpeed;
	}
		
		void Update () {

		if(GameManager.isPause){
			model.animation.Stop();
		}else{
			if(GameManager.MAX_HEALTH > 0){
			
				if(Vector3.Distance(model.position, player.position) > attackDist && jump) 
				{

					if(model.animation.IsPlaying ("Daying_on_belt") || model.animation.IsPlaying ("Daying_squat") || model.animation.IsPlaying ("Daying_on_back")){
						model.animation.Stop(moveAnim.name);
						
					}else{
						// Eases 9 × deltaTime of the way toward facing the player each frame, then
						// drops pitch and roll so only yaw remains.
						model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
						model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
						
						// localSpeed is in units per second along model's facing: at 0.8 and 60
						// fps the body moves about 0.013 units per frame.
						Vector3 velocity = model.TransformDirection(0,0,localSpeed);
						
						rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
						
						model.animation.Play(moveAnim.name);
					}
				}
					
					if(Vector3.Distance(model.position, player.position) <= 1.6f)
					{
						jump = false;
						model.animation.Stop(moveAnim.name);
						
						model.animation.Play (runAnim.name);
					}
				
			}else{
				model.animation.Play(idleAnim.name);
			}
		}
	}
	public void Attack() {
		GameObject instantiatedFlame = null;
		// The flame spawns only when no attack or death clip is playing, but the attack clip and
		// the raycast below run either way.
		if(!model.animation.IsPlaying(attackAnim.name) && !model.animation.IsPlaying("Daying_on_belt") && !model.animation.IsPlaying("Daying_on_back") && !model.animation.IsPlaying("Daying_squat")){
			instantiatedFlame  = Instantiate(flame, posGo.transform.position, posGo.transform.rotation) as GameObject;
				
			}
			
			model.animation[attackAnim.name].layer = 1;
			model.animation.Play (attackAnim.name);
			
			Destroy(instantiatedFlame, 0.07f);
		
			animation.CrossFade(idleAnim.name, 0.2f);
			
			model.animation.Stop(idleAnim.name);
			
			
			Vector3 direction = checkHitByEnemy.transform.position - transform.position;
			RaycastHit hit;
			
			if(Physics.Raycast(transform.position, direction, out hit)) {
				if(hit.collider.tag == "Player") {
					
					GameManager.MAX_HEALTH -= 0.4f;
					
					
					Vector3 direction1 = hit.point - transform.position;
					Vector3 direction2 = Vector3.Reflect( direction1, hit.normal);
					
					Debug.DrawLine(transform.position, hit.point, Color.red);
					Debug.DrawRay(hit.point, direction2, Color.green);
				}
			}	
	}

	/// <summary>
	/// Any collision removes an active scene object named Parachute, wherever it sits in the
	/// hierarchy.
	/// </summary>
	void OnCollisionEnter()
		{
		
		firstChild = GameObject.Find("Parachute");
			Destroy(firstChild);
		}// end of function

}
