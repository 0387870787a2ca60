/*
 * Turns this trigger into a solid collider once something leaves it.
 */
using UnityEngine;

public class FallCollisionScript : MonoBehaviour 
{
	private void OnTriggerExit2D()
	{
		collider2D.isTrigger=false;
	}

}
