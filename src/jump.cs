/*
 * Lets a left click launch the body upward, once from the ground and once more in the air, and
 * resets the extra jump when the ground circle touches the layer.
 */
using UnityEngine;

public partial class jump : MonoBehaviour 
{
	public Transform suelo;
	public LayerMask sueloLayer;
	bool dobleSalto;
	bool enSuelo = true;
	public float radioSuelo = 0.7f;
	public float salto = 10;

	void FixedUpdate()
	{
		enSuelo = Physics2D.OverlapCircle(suelo.position, radioSuelo, sueloLayer);
		if (enSuelo)
			dobleSalto = false;
		}

	void Update () 
	{
		if (enSuelo || !dobleSalto)
		{
			if (Input.GetKeyDown(KeyCode.Mouse0))
			{
				// The impulse adds to the current velocity, and each jump also sets a -90 degree z
				// rotation.
				rigidbody2D.AddForce (new Vector2 (0, salto), ForceMode2D.Impulse);
				transform.rotation=Quaternion.Euler(0f,0f,-90f);
				if (dobleSalto == false && enSuelo == false)
				{
					dobleSalto = true;
				}
			}
		}
	}
}
