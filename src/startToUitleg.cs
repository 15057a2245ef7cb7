using UnityEngine;

public class startToUitleg : MonoBehaviour {

	/// <summary>
	/// Button handler. Loads the uitleg scene by name.
	/// </summary>
	public void clickTest()
	{
		Application.LoadLevel("uitleg");
	}
	
	void Start (){}
	
	// Update is called once per frame
	void Update () {}
}
