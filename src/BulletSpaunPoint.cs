/*
 * Spawns bulletPrefab copies here and pushes them forward with force bulletSpeed whenever timer
 * reaches 1.
 */
using UnityEngine;

public class BulletSpaunPoint : MonoBehaviour {

    public Rigidbody bulletPrefab;
    public int bulletSpeed;
    public float timer;
    public int fireDelay = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Example: fireDelay 2 fires about every 0.5 s; at 0 nothing fires.
        timer = timer + Time.deltaTime * fireDelay;
        if (timer >= 1.0f)
        {
            Rigidbody bulletclone = Instantiate(bulletPrefab, transform.position, transform.rotation) as Rigidbody;
            bulletclone.AddForce(transform.forward * bulletSpeed);
            timer = 0;
        }
        
	}
}
