/*
 * Sets fall on the first trigger entry; nothing here clears it, and CameraScript reads it.
 */
using UnityEngine;

public class FalltoMineScript : MonoBehaviour 
{
	public bool fall;
	void OnTriggerEnter(Collider other)
	{
		fall = true;
	}
}
