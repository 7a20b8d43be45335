/*
 * Moves or turns this object from the keyboard each frame, acting only on the first held key in
 * the order W, S, D, A, K, L. W, D and A shift the rigidbody position along world axes at 2 units
 * per second, S translates along local right at 7, K and L turn at 20 degrees per second.
 */
using UnityEngine;

public class TranslateScript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKey(KeyCode.W))
        {
            rigidbody.position += Vector3.forward * 2 * Time.deltaTime;
        }
        else if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(Vector3.right * Time.deltaTime * 7);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            // -Vector3.left equals Vector3.right.
            rigidbody.position += -Vector3.left * 2 * Time.deltaTime;
        }
        else if (Input.GetKey(KeyCode.A))
        {
            rigidbody.position += Vector3.left * 2 * Time.deltaTime;
        }
        else if (Input.GetKey(KeyCode.K))
        {
            transform.Rotate(-Vector3.up, 20 * Time.deltaTime);
        }
        else if (Input.GetKey(KeyCode.L))
        {
            transform.Rotate(Vector3.up, 20 * Time.deltaTime);
        }
	}
}
