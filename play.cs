using UnityEngine;

public class play : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// OnMouseDown only fires if this object has a collider.
	/// </summary>
	void OnMouseDown()
	{
		Debug.Log ("Button is clicked");
		Application.LoadLevel ("1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
