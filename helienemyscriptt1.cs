using UnityEngine;

/// <summary>
/// Spawns soldiers once per building group when the helicopter model comes within range of that
/// group's first building.
/// </summary>
[System.Serializable]
public class helienemyscriptt1 : MonoBehaviour {

	public GameObject enemy1;
	public GameObject enemy2;
	public Transform buildings1, buildings1_1, buildings2, buildings3, buildings4, buildings4_1, buildings5, buildings5_1, buildings6, buildings6_1, buildings7, buildings7_1, buildings8, 
	buildings8_1, buildings9, buildings10, buildings11, buildings12, buildings13, buildings14, buildings15, buildings16, buildings17, buildings17_1;
	public Transform enmPos1;
	public Transform enmPos2;
	public Transform model;
	private bool build_aa, build_bb, build_cc, build_dd, build_ee, build_ff, build_gg, build_hh, build_ii, build_jj, build_kk, build_ll, build_mm, build_nn, build_oo, build_pp, build_qq;

	/// <summary>
	/// Some groups scale this range. The comparisons are done in float, so fractional ranges work.
	/// </summary>
	public int attackDist = 50;
	public float step;
	

	/// <summary>
	/// Every group starts armed. Flag names do not follow building numbers: build_bb guards
	/// buildings1 and build_aa guards buildings2.
	/// </summary>
	void Start () {
		build_aa = true;
		build_bb = true;
		build_cc = true;
		build_dd = true;
		build_ee = true;
		build_ff = true;
		build_gg = true;
		build_hh = true;
		build_ii = true;
		build_jj = true;
		build_kk = true;
		build_ll = true;
		build_mm = true;
		build_nn = true;
		build_oo = true;
		build_pp = true;
		build_qq = true;
	}
	
	/// <summary>
	/// The else-if chain spawns at most one group per frame, and earlier groups win when several
	/// are in range. A group passed over in one frame can still fire on a later frame while the
	/// helicopter is in range. Each flag is cleared when its group fires, so a group fires only
	/// once until Start runs again.
	/// </summary>
	void Update () {
		
		EnemyMovetoTarget AIScriptInvoke;

		// Distance is measured from model, not from this object's own position.
		if(Vector3.Distance(model.position, buildings1.position) <= attackDist && build_bb==true)
		{
			build_bb = false;
			// The target is written on the prefab before Instantiate, so each clone copies
			// whatever target was set just before it. That is why the target is reassigned between
			// the two spawns here. The prefab keeps the last target set.
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings1;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			AIScriptInvoke.target = buildings1_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy1, enmPos2.transform.position, enmPos2.transform.rotation);
		}
		else if(Vector3.Distance(model.position, buildings2.position) <= (attackDist*1.2f) && build_aa==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings2;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_aa = false;
		}
		else if(Vector3.Distance(model.position, buildings3.position) <= attackDist && build_cc==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings3;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_cc = false;
		}
		else if(Vector3.Distance(model.position, buildings4.position) <= (attackDist/1.01f) && build_dd==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings4;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			// The second soldier comes from enemy2 at enmPos2, aimed at the paired building. Its
			// target is set on enemy2's prefab, so enemy1's target stays as set above.
			AIScriptInvoke = (EnemyMovetoTarget)enemy2.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings4_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			build_dd = false;
		}
		else if(Vector3.Distance(model.position, buildings5.position) <= attackDist && build_ee==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings5;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = (EnemyMovetoTarget)enemy2.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings5_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			build_ee = false;
		}
		else if(Vector3.Distance(model.position, buildings6.position) <= attackDist && build_ff==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings6;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = (EnemyMovetoTarget)enemy2.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings6_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			build_ff = false;
		}
		else if(Vector3.Distance(model.position, buildings7.position) <= attackDist && build_gg==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings7;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = (EnemyMovetoTarget)enemy2.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings7_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			build_gg = false;
		}
		else if(Vector3.Distance(model.position, buildings8.position) <= (attackDist*1.5f) && build_hh==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings8;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = (EnemyMovetoTarget)enemy2.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings8_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			build_hh = false;
		}
		else if(Vector3.Distance(model.position, buildings9.position) <= (attackDist*1.5f) && build_ii==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings9;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_ii = false;
		}
		else if(Vector3.Distance(model.position, buildings10.position) <= (attackDist*1.4f) && build_jj==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings10;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_jj = false;
		}
		else if(Vector3.Distance(model.position, buildings11.position) <= (attackDist*1.4f) && build_kk==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings11;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_kk = false;
		}
		else if(Vector3.Distance(model.position, buildings12.position) <= (attackDist*1.4f) && build_ll==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings12;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_ll = false;
		}
		else if(Vector3.Distance(model.position, buildings13.position) <= (attackDist) && build_mm==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings13;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_mm = false;
		}
		else if(Vector3.Distance(model.position, buildings14.position) <= (attackDist*1.4f) && build_nn==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings14;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_nn = false;
		}
		else if(Vector3.Distance(model.position, buildings15.position) <= (attackDist*1.4f) && build_oo==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings15;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_oo = false;
		}
		else if(Vector3.Distance(model.position, buildings16.position) <= (attackDist*1.4f) && build_pp==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings16;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			build_pp = false;
		}
		else if(Vector3.Distance(model.position, buildings17.position) <= (attackDist*1.5f) && build_qq==true)
		{
			AIScriptInvoke = (EnemyMovetoTarget)enemy1.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings17;
			GameObject instantiatedprefab = (GameObject) Instantiate(enemy1, enmPos1.transform.position, enmPos1.transform.rotation);
			
			AIScriptInvoke = (EnemyMovetoTarget)enemy2.GetComponent(typeof(EnemyMovetoTarget));
			AIScriptInvoke.target = buildings17_1;
			GameObject instantiatedprefab2 = (GameObject) Instantiate(enemy2, enmPos2.transform.position, enmPos2.transform.rotation);
			build_qq = false;
		}
	}
}
