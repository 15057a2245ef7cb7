/*
 * Plays the win sound, and once two seconds have passed, lets Space reload the Game scene.
 */
using UnityEngine;

public class EndScreen : MonoBehaviour 
{
	public GUISkin skin;
	public AudioClip winSound;
	public Rect winRect = new Rect(0, 0, 500, 500);
	public Rect retryRect = new Rect (500, 10, 500, 500);
	public float waitTime;

	void Awake()
	{
		audio.PlayOneShot(winSound);
	}
	
	// Update is called once per frame
	void Update () {
		// The timer counts up from its Inspector value, so a start above zero shortens the wait.
		waitTime = waitTime + Time.deltaTime;
		if (waitTime >= 2)
		{
			if(Input.GetKeyDown(KeyCode.Space) && (waitTime >= 2.0))
			{
				Application.LoadLevel("Game");
			}
		}
	}
}
