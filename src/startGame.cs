using UnityEngine;

public class startGame : MonoBehaviour {
	
	/// <summary>
	/// Button handler. Loads Game by name from the build settings.
	/// </summary>
	public void clickTest()
	{
		Application.LoadLevel("Game");
	}
	
	void Start (){}
	
	// Update is called once per frame
	void Update () {}
}
