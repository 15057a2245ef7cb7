/*
 * Plays the death sound, then after 1.7 seconds lets Space reload the Game scene.
 */
using UnityEngine;

public class DeathMenu : MonoBehaviour {

	public AudioClip deathSound;
	public float waitTime;
	
	void Awake()
	{
		audio.PlayOneShot(deathSound);
	}
	
	void Update()
	{
		waitTime = waitTime + Time.deltaTime;
	
		// At 60 frames per second, Space starts working after about 102 frames.
		if ((Input.GetKeyDown(KeyCode.Space)) && (waitTime >= 1.7))
		{

			Application.LoadLevel("Game");
		}
	}
}
