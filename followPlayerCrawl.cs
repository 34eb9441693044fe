using UnityEngine;
using System.Collections;

public class followPlayerCrawl : MonoBehaviour {

	private Transform target; //타겟의 트랜스폼 저장 변수 
	private Transform myTransform; //내 트랜스폼 저장 변수 
	public float moveSpeed = 0.5f; 
	private float rotationSpeed = 0.5f;
	public float range = 25f;//적의 이동거리 1
	public float range2 = 25f;//적의 이동거리 2
	public float stop = 4f;
	public Animation EnemyAnimation;//적 캐릭터 에니메이션 불러오기
	public bool isattack;
	public bool iswalk;
	public bool isdie;
	public bool isStandup;
	public GameObject player;
	public GameObject nails;
	private bool nailCheck;

	void Awake()
	{
		myTransform = transform;
	}
	void Start()
	{
		isStandup = true;
		target = GameObject.FindWithTag("Player").transform; //"Player" 테그를 가진 적재를 찾기 
		
		player = GameObject.Find("bloodEffect");
		nailCheck = true;
	}

	void Update()
	{
		// Started every frame; while isStandup holds, each waits 1.5 s before crawling begins.
		StartCoroutine(walkAnim());

		if(iswalk)//walkanim
		{
			playerFollow();
			EnemyAnimation.animation.Play("crawl");
		}
		
		if(isdie)//dieanim
		{
			EnemyAnimation.animation.Play("fallToFace");
		}
		
		if(isattack)//attackanim
		{
			attack();
		}
	}
	
	void playerFollow()//플레이어 쫒아오기
	{
		// Once the player is destroyed there is no one left to follow.
		if(target == null)
			return;
		float dis = Vector3.Distance(myTransform.position, target.position);//시작위치와 마지막 위치 거리 계산

		// Between range and range2 the zombie only turns; beyond range2 no branch runs. With both
		// at 25 this covers just dis == 25.
		if(dis <= range2 && dis >=range)//나의 로테이션값만 수정한다는  LookAt함수
		{
			transform.LookAt(target.position);//시작위치에서 마지막 위치까지 추적 타겟을 다라가기
		}
		else if(dis <= range && dis > stop)
		{
			iswalk = true; 
			isdie = false;
			isattack = false;
		transform.LookAt(target.position);//"Player" 테그의 포지션을 찾기 질의 응답 

		// moveSpeed 0.5 gives 0.5 units per second, the same pace as the walkers despite the crawl
		// clip.
		myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;//나의 포지션 값에 나의 앞뒤 방향값 * 이동속도 * 1프레임당 시간
		
		}	
		else if(dis <= stop)
		{
		// Within stop (4) the zombie switches to attacking; with iswalk false, playerFollow no
		// longer runs.
		iswalk = false;
		isdie = false;
		isattack = true;
		}
	}
	
	void attack()
	{
		RaycastHit playerDetected;//플레이어가 감지되면

		 // A Player-tagged collider must be straight ahead; nailCheck allows one 5-point hit per 2
		 // s.
		 if((Physics.Raycast(transform.position, transform.forward, out playerDetected))
		    && (playerDetected.collider.gameObject.tag == "Player")
		    && (nailCheck))
		{
			playerDetected.collider.gameObject.GetComponent<playerHealth>().health-= 5;			
			
			// Spawned at the bloodEffect object; waitForDestroy removes a bloodEffect-tagged
			// object 0.2 s later.
			Instantiate(nails, player.transform.position, player.transform.rotation);
			nailCheck = false;
			
			animation.wrapMode = WrapMode.Loop;
			// Speed 1.1 makes one loop of crouch take about 0.91 times its clip length.
			animation["crouch"].speed = 1.1f;//공격 모션 더 빠르게 하기
			EnemyAnimation.animation.Play("crouch");

			StartCoroutine(waitForAttack());
			StartCoroutine(waitForDestroy());
		}
	}
	
	IEnumerator walkAnim()
	{
		if(isStandup)//standup anim
		{
			EnemyAnimation.animation.Play("beginToCrawl");
			yield return new WaitForSeconds(1.5f);
			
			isStandup = false;
			iswalk = true;
		}
	}
	
	IEnumerator waitForAttack()
	{
		yield return new WaitForSeconds(2);
			nailCheck = true;
	}
	
	IEnumerator waitForDestroy()
	{
		yield return new WaitForSeconds(0.2f);
		Destroy(GameObject.FindGameObjectWithTag("bloodEffect"));
	}
}
