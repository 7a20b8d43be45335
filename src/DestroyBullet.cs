using UnityEngine;

/// <summary>
/// Removes bullets that hit the wall or are older than two seconds.
/// </summary>
public class DestroyBullet : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
	}

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.name == "wall1")
            Destroy(gameObject);
    }

    // Update is called once per frame
    void Update ()
    {
        // Destroy is scheduled afresh every frame; the object still goes within two seconds of the
        // first call.
        Destroy(gameObject, 2);
	}
}
