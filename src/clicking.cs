/*
 * Sets the Animator's click flag while this object touches another collider, and sets idleClick
 * while it does not.
 */
using UnityEngine;

public partial class clicking : MonoBehaviour {
	public Animator animator;

	// Use this for initialization
	void Awake () {
		animator.SetBool("idleClick", true);
	}

	void OnCollisionStay2D () {
		animator.SetBool("click", true);
		animator.SetBool("idleClick",false);
	}

	void OnCollisionExit2D () {
		animator.SetBool ("click", false);
		animator.SetBool("idleClick",true);

	}
	
}
