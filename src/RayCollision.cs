using UnityEngine;

/// <summary>
/// Records, once and permanently, touching the object named MaxTrigger.
/// </summary>
public class RayCollision : MonoBehaviour {
    public int collided;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "MaxTrigger") 
        {
            collided = 1;

        }
    }
}
