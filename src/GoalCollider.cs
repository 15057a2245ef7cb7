/*
 * Any collider entering this trigger loads the WinScreen scene.
 */
using UnityEngine;

public class GoalCollider : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		Application.LoadLevel("WinScreen");
	}
}
