/*
 * Each time a collision starts, sets the idle flag and pushes the body upward by force.
 */
using UnityEngine;

public partial class collisionPlay : MonoBehaviour 
{
	Animator ani;
	public float force;

	void Start () 
	{
		ani = GetComponent<Animator>();
	}

	void OnCollisionEnter2D () 
	{
		ani.SetBool ("idle", true);
		rigidbody2D.AddForce (Vector3.up * force);
	}
}
