using UnityEngine;

/// <summary>
/// Moves the object forward at 10 units per second while Jump is held.
/// </summary>
public class CubeJump : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButton("Jump")){
			gameObject.transform.Translate(Vector3.forward * Time.deltaTime * 10);
		}
	}
}
