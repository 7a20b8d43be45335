using UnityEngine;

/// <summary>
/// Spins the object about its back axis at 50 degrees per second.
/// </summary>
public class RotateScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
        gameObject.transform.Rotate(Vector3.back, Time.deltaTime * 50);

		}
}
