/*
 * Keeps the camera level with the player along x. Once the linked trigger reports a fall, it
 * follows the player's height too.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour 
{
	public GameObject player;
	public GameObject colliding;
	public bool followPlayer;

	void Update () 
	{
		print(transform.position.y);
		
		followPlayer = colliding.GetComponent<FalltoMineScript>().fall;

		if (followPlayer == true)
		{
			// Holds 10.5 units above the player, and keeps its own z in both branches.
			gameObject.transform.position = new Vector3(player.gameObject.transform.position.x, player.gameObject.transform.position.y + 10.5f, gameObject.transform.position.z);
		}
		else
		{
			gameObject.transform.position = new Vector3(player.gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}

}
