using UnityEngine;

/// <summary>
/// Logs the order Unity calls Awake then Start.
/// </summary>
public class AwakeAndStart : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Debug.Log ("awake as been called");
	}

    void Start() {
        Debug.Log("Start as been called");
    }

    // Update is called once per frame
    void Update () {
	
	}
}
