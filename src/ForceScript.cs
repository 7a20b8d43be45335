/*
 * When clicked, pushes the object forward by speed and enables its gravity.
 */
using UnityEngine;

public class ForceScript : MonoBehaviour 
{
	public float speed = 10f;
	
	void OnMouseDown ()
	{
		rigidbody.AddForce (transform.forward * speed);
		rigidbody.useGravity = true;
	}
	
}
