/*
 * Each frame casts a ray down from this object, up to rayLength, and sets the rigidbody drag to
 * slowDown once the first hit collider is named finishTrigger.
 */
using UnityEngine;

public class RaycastDrop : MonoBehaviour {
    public float slowDown;
    public int rayLength;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Debug.DrawRay(transform.position, Vector3.down * rayLength);

        RaycastHit hit;
        Ray groundRay = new Ray(transform.position, Vector3.down);

        if (Physics.Raycast(groundRay, out hit, rayLength))
        {
            if (hit.collider.name == "finishTrigger")
            {
                rigidbody.drag = slowDown;

            }
        }
        
	}
}
