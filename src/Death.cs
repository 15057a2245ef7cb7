/*
 * Any collider entering this trigger sends the Player object back to the latest respawn x.
 */
using UnityEngine;

public class Death : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		GameObject.Find("Player").transform.position = new Vector3(EasyMove.respawnX, 0.5f, 6.1f);
	}
}
