/*
 * Destroys its own object the first time anything enters its trigger.
 */
using UnityEngine;

public class FalseDeath : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		Destroy(gameObject);
	}
}
