/*
 * Lets a mouse click make the character jump, once from the ground and once more in the air, and
 * passes ground contact to the Animator.
 */
using UnityEngine;

public partial class ControladorPersonaje : MonoBehaviour {
    public Transform comprobadorSuelo;
    public LayerMask mascaraSuelo;
    Animator animator;
    bool dobleSalto;
    public float fuerzaSalto = 100;
    bool enSuelo = true;
    public float comprobadorRadio = 0.07f;

    private void Awake(){
        animator = GetComponent<Animator>();
    }

	void Start () {
	
	}

    private void FixedUpdate(){
        // Grounded when any collider on the ground mask overlaps the circle at the check point.
        enSuelo = Physics2D.OverlapCircle(comprobadorSuelo.position, comprobadorRadio, mascaraSuelo);
        animator.SetBool("isGrounded", enSuelo);

        if (enSuelo)
            dobleSalto = false;
        
    }
	
	// Update is called once per frame
	void Update ()
    {

        // Allows a jump when grounded, or when airborne with the extra jump unspent; Update reads
        // the value last set in FixedUpdate.
        if (enSuelo || !dobleSalto)
        if (Input.GetMouseButtonDown(0))
        {
            // Replaces the vertical speed outright, so fuerzaSalto acts as an upward speed.
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, fuerzaSalto);

            if (dobleSalto == false && enSuelo == false)
            {
                dobleSalto = true;
            }
        }
	}
}
