/*
 * Spawns enemy soldiers in scripted waves as model comes near each of seventeen building
 * checkpoints. Each frame, Update walks an else-if chain of distance tests. The first group that
 * is still armed and inside its range clones enemy1 at enmPos1, and for some groups a second
 * soldier at enmPos2. That group then clears its flag so it never fires again. Before each clone,
 * the prefab's EnemyMovetoTarget.target is set to the building it should head for, and Instantiate
 * copies that value into the clone.
 */
using UnityEngine;

[System.Serializable]
public class helienemyscriptt1 : MonoBehaviour {

	public GameObject enemy1;
	public GameObject enemy2;
	/// <summary>
	/// Each checkpoint transform is both the distance trigger and the first spawn's target; a
	/// matching _1 transform is the target for the second spawn.
	/// </summary>
	public Transform buildings1, buildings1_1, buildings2, buildings3, buildings4, buildings4_1, buildings5, buildings5_1, buildings6, buildings6_1, buildings7, buildings7_1, buildings8, 
	buildings8_1, buildings9, buildings10, buildings11, buildings12, buildings13, buildings14, buildings15, buildings16, buildings17, buildings17_1;
	public Transform enmPos1;
	public Transform enmPos2;
	public Transform model;
	/// <summary>
	/// One flag per checkpoint, cleared when its wave spawns and set true only in Start, so each
	/// wave spawns at most once per component lifetime.
	/// </summary>
	private bool group2Armed, group1Armed, group3Armed, group4Armed, group5Armed, group6Armed, group7Armed, group8Armed, group9Armed, group10Armed, group11Armed, group12Armed, group13Armed, group14Armed, group15Armed, group16Armed, group17Armed;

	/// <summary>
	/// Base trigger radius in world units, scaled per group: with 50, group 2 fires at 60, groups
	/// 10 to 12 and 14 to 16 at 70, groups 8, 9 and 17 at 75, and group 4 at about 49.5.
	/// </summary>
	public int attackDist = 50;
	public float step;
	

	/// <summary>
	/// Every group starts armed.
	/// </summary>
	void Start () {
		group2Armed = true;
		group1Armed = true;
		group3Armed = true;
		group4Armed = true;
		group5Armed = true;
		group6Armed = true;
		group7Armed = true;
		group8Armed = true;
		group9Armed = true;
		group10Armed = true;
		group11Armed = true;
		group12Armed = true;
		group13Armed = true;
		group14Armed = true;
		group15Armed = true;
		group16Armed = true;
		group17Armed = true;
	}
	
	void Update () {
		
		// Holds the component on the prefab asset, not on a spawned clone, so writes here change
		// what later Instantiate calls copy.
		EnemyMovetoTarget AIScriptInvoke;

		// The chain order is a priority: at most one group fires per frame, so if two armed
		// checkpoints are in range together, the later one fires on a following frame.
		if(Vector3.Distance(model.position, buildings1.position) <= attackDist && group1Armed)
		{
			group1Armed = false;
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings1;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			// The same enemy1 prefab is re-targeted between the two Instantiate calls, so the
			// first clone keeps buildings1 while the second heads for buildings1_1.
			AIScriptInvoke.target = buildings1_1;
			Instantiate(enemy1, enmPos2.transform.position, enmPos2.transform.rotation);
		}
		else if(Vector3.Distance(model.position, buildings2.position) <= (attackDist*1.2f) && group2Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings2;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group2Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings3.position) <= attackDist && group3Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings3;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group3Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings4.position) <= (attackDist/1.01f) && group4Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings4;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			// The second soldier of a paired wave uses the enemy2 prefab at enmPos2 and targets
			// the _1 transform.
			AIScriptInvoke = enemy2.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings4_1;
			Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			group4Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings5.position) <= attackDist && group5Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings5;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = enemy2.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings5_1;
			Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			group5Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings6.position) <= attackDist && group6Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings6;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = enemy2.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings6_1;
			Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			group6Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings7.position) <= attackDist && group7Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings7;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = enemy2.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings7_1;
			Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			group7Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings8.position) <= (attackDist*1.5f) && group8Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings8;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = enemy2.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings8_1;
			Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			group8Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings9.position) <= (attackDist*1.5f) && group9Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings9;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group9Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings10.position) <= (attackDist*1.4f) && group10Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings10;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group10Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings11.position) <= (attackDist*1.4f) && group11Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings11;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group11Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings12.position) <= (attackDist*1.4f) && group12Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings12;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group12Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings13.position) <= (attackDist) && group13Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings13;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group13Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings14.position) <= (attackDist*1.4f) && group14Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings14;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group14Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings15.position) <= (attackDist*1.4f) && group15Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings15;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group15Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings16.position) <= (attackDist*1.4f) && group16Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings16;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			group16Armed = false;
		}
		else if(Vector3.Distance(model.position, buildings17.position) <= (attackDist*1.5f) && group17Armed)
		{
			AIScriptInvoke = enemy1.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings17;
			Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = enemy2.GetComponent<EnemyMovetoTarget>();
			AIScriptInvoke.target = buildings17_1;
			Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			group17Armed = false;
		}
	}
}
