using UnityEngine;

public class checkPoint : MonoBehaviour {

	// Use this for initialization
	void Start (){}
	
	// Update is called once per frame
	void Update () {}
	
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("JO");
		// Stores the entering collider's x, not the checkpoint's own x.
		EasyMove.respawnX = other.transform.position.x;
	}
}
