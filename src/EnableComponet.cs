using UnityEngine;

/// <summary>
/// Toggles a light with J and sets the object active with D or inactive with E.
/// </summary>
public class EnableComponet : MonoBehaviour {
	
	Light myLight;
	// Use this for initialization
	void Start () {
		myLight = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.J)){
			myLight.enabled = !myLight.enabled;
		}
		
		if(Input.GetKeyDown(KeyCode.D)){
			// Once inactive, Update stops running, so D cannot reactivate the object from this
			// script.
			gameObject.SetActive(true);
		}
		if(Input.GetKeyDown(KeyCode.E)){
			gameObject.SetActive(false);
		}
	}
}
