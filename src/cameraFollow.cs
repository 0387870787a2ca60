/*
 * Update eases this object's x toward the target plus borderX and clamps it between minimum and
 * maximum, then LateUpdate puts the main camera at that x and at height borderY.
 */
using UnityEngine;

public partial class cameraFollow : MonoBehaviour {
	public Transform target;
	public bool useSmoothing;
	public float minimum, maximum;
	private Vector2 velocity;
	private Transform marioTransform;
	public float borderX = 1.6f;
	public float borderY = 0.11f;
	public float smoothTime = 0.2f;
	// Use this for initialization
	void Start () {
		marioTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 targetPos = Vector2.zero;
		if (useSmoothing)
		{
			targetPos.x = Mathf.SmoothDamp(marioTransform.position.x, target.position.x + borderX, ref velocity.x, smoothTime);
		}
		Vector3 newPosition = new Vector3(targetPos.x, targetPos.y, transform.position.z);
		// Slerp clamps Time.time to one, so after the first second this lands exactly on
		// newPosition.
		transform.position = Vector3.Slerp(transform.position, newPosition, Time.time);
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, minimum, maximum), transform.position.y, transform.position.z);
	}
	
	public void LateUpdate () {
		Camera.main.transform.position = new Vector3(marioTransform.position.x, borderY, transform.position.z);
	}
}
