using UnityEngine;

/// <summary>
/// Sets the object's material colour from the R, T and U keys.
/// </summary>
public class ChangeColor : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.R)) {
            // Accessing material makes a per-object instance, so only this object changes colour.
            gameObject.renderer.material.color = Color.black;
        }
        if (Input.GetKeyDown(KeyCode.T)) {
           gameObject.renderer.material.color = Color.cyan;
        }
        if (Input.GetKeyDown(KeyCode.U))
            gameObject.renderer.material.color = Color.green;

	}
}
