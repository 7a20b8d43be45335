using UnityEngine;

/// <summary>
/// Pressing 1 removes this object's MeshRenderer, hiding it while colliders stay.
/// </summary>
public class DestroyMeshRenderer : MonoBehaviour {


	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Alpha1)) 
	    Destroy(GetComponent<MeshRenderer>());
	}
	
}
