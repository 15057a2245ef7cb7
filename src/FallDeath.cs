/*
 * Plays the fall sound as something enters, and moves Player to the respawn point only when it
 * leaves.
 */
using UnityEngine;

public class FallDeath : MonoBehaviour {

	public AudioClip fallSound;
	void OnTriggerEnter (Collider other)
	{
		audio.PlayOneShot(fallSound);
	}

	void OnTriggerExit(Collider other)
	{
		GameObject.Find("Player").transform.position = new Vector3(EasyMove.respawnX, 0.5f, 6.1f);
	}
}
