/*
 * Moves this object vertically with the Player-tagged object, keeping the height gap measured in
 * Start, while x and z stay fixed.
 */
using UnityEngine;

public partial class CameraTracksPlayer : MonoBehaviour 
{
	private Transform player;
	private float offsetY;
	private void Start()
	{
		GameObject go=GameObject.FindGameObjectWithTag("Player");
		if(go==null)
		{
			Debug.LogError("Couldn't find an object with tag 'Player'!");
			return;
		}
		player=go.transform;
		offsetY=transform.position.y-player.position.y;
	}

	private void Update()
	{
		// Stays null if Start found no Player, so the camera then stays put.
		if(player!=null)
		{
			Vector3 tempPos=transform.position;
			tempPos.y=player.position.y+offsetY;
			transform.position=tempPos;
		}
	}

}
