using UnityEngine;

public class uitlegToStart : MonoBehaviour {

	/// <summary>
	/// Button handler. Returns to the mainMenu scene by name.
	/// </summary>
	public void clickTest()
	{
		Application.LoadLevel("mainMenu");
	}
	
	void Start (){}
	
	// Update is called once per frame
	void Update () {}
}
