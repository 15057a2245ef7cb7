using UnityEngine;

public class exitApplication : MonoBehaviour {

	/// <summary>
	/// Button handler. Application.Quit does nothing inside the editor.
	/// </summary>
	public void clickTest()
	{
		Application.Quit();
	}

	void Start (){}
	
	// Update is called once per frame
	void Update () {}
}
