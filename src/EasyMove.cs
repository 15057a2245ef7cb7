using UnityEngine;


public class EasyMove: MonoBehaviour {
	
	//Private stuff
	private bool grounded;
	private bool drunk = false;
	
	private bool noMoveDown = false;
	private bool noMoveUp = false;
	
	private bool _changedDirection;
	/// <summary>
	/// Static, so checkpoints and death triggers share it. Awake sets it back for each new game.
	/// </summary>
	public static float respawnX=-2.2f;
	
	
	//Public stuff
	public int jumpVelocity = 350; // How hard the player can jump.
	public float maxSlope = 65f; // The maximum magnitude of angle between the ground normal and up that will count as grounded.
	public AudioClip jumpSound; // Sound when player jumps.
	public GameObject playerModel; // The player GameObject.
	public Animation playerAnimation; // The player animation.
	public string  idleAnim = "Idle" ; // Name of the idel animation clip.
	public string  walkAnim = "Walk" ; // Name of the walk animation clip.
	public string  jumpAnim = "Jump" ; // Name of the jump animation clip.
	public string  drunkAnim = "Drunk" ; // Name of the drunk animation clip.
	
	public float xPosition = -2.5f;
	public AudioClip song;


	void Awake ()
	{
		respawnX = -2.2f;
	}

	void Update () 
	{
		// Rolls the camera ±3 degrees on sin(2t), one sway about every 3.1 seconds.
		if(drunk == true)
			Camera.main.transform.rotation = Quaternion.Euler (24f, 0f, Mathf.Sin (Time.realtimeSinceStartup*2)*3);
		
		if(Input.anyKey)
		{
			// From z 6.1, 2-unit steps give lanes 6.1, 4.1 and 2.1. These bounds stop both ends.
			if(transform.position.z <= 2.2f)
				noMoveDown = true;
			else
				noMoveDown = false;
			
			if(transform.position.z >= 6f)
				noMoveUp = true;
			else
				noMoveUp = false;
			
			// Nothing here sets drunk back to false, so it lasts until the scene reloads.
			if (transform.position.x >= 80f)
				drunk = true;
			
			if(drunk == true)
			{
				// Overrides the inspector walkAnim in both modes.
				walkAnim = "Drunk";
				
				//RECHTS NORMAAL
				if (Input.GetKey(KeyCode.Space))
				{
					// Rotation is rewritten only when the facing actually changes.
					if(_changedDirection == true){
						transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
						_changedDirection = false;
					}
					if (grounded == true){
						playerAnimation.Play(walkAnim);
						// Walks 7 units per second on the ground and 5 in the air.
						transform.Translate((Vector2.right * 7) * Time.deltaTime);
					}
					else
						transform.Translate((Vector2.right * 5) * Time.deltaTime);
				}
				
				//LINKS NORMAAL
				if (Input.GetKey(KeyCode.DownArrow))
				{
					if(_changedDirection == false){
						transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
						_changedDirection = true;
					}
					if (grounded == true){
						playerAnimation.Play(walkAnim);
						// Local right points to world left after the 180 degree turn.
						transform.Translate((Vector2.right * 7) * Time.deltaTime);
					}
					else
						transform.Translate((Vector2.right * 5) * Time.deltaTime);
				}
				
				//VERPLAATSING AS IN (-2.2)
				if(Input.GetKeyDown(KeyCode.LeftArrow) && !noMoveUp && grounded)
				{
					Vector3 zPosition = new Vector3(0f,0f,-2f);
					// Translate is local, so the sign flips with facing and the world direction
					// stays the same.
					if(_changedDirection == false)
						zPosition = new Vector3(0f,0f,2f);
					transform.Translate (zPosition);
				}
				
				//VERPLAATSING AS UIT (6.1)
				if(Input.GetKeyDown(KeyCode.UpArrow) && !noMoveDown && grounded)
				{
					Vector3 zPosition = new Vector3(0f,0f,2f);
					if(_changedDirection == false)
						zPosition = new Vector3(0f,0f,-2f);
					transform.Translate (zPosition);
				}
				
				//DRUGEN VERSIE
				if(Input.GetKeyDown(KeyCode.RightArrow) && grounded)
				{
					// Scrambled keys: Space and Down walk, Left and Up change lanes, Right jumps.
					playerAnimation.Play(jumpAnim);
					audio.PlayOneShot(jumpSound);
					rigidbody.AddForce(0, jumpVelocity, 0); // Adds velocity to the rigidbody in the up direction.
				}
				
			}
			
			if(drunk == false)
			{
				walkAnim = "Walk";
				
				//DAG BEWEGINGEN
				if(Input.GetKeyDown(KeyCode.UpArrow) && !noMoveUp && grounded)
				{
					// Up always moves toward larger z, and Down toward smaller z.
					Vector3 zPosition = new Vector3(0f,0f,-2f);
					if(_changedDirection == false)
						zPosition = new Vector3(0f,0f,2f);
					transform.Translate (zPosition);
				}
				
				if(Input.GetKeyDown(KeyCode.DownArrow) && !noMoveDown && grounded)
				{
					Vector3 zPosition = new Vector3(0f,0f,2f);
					if(_changedDirection == false)
						zPosition = new Vector3(0f,0f,-2f);
					transform.Translate (zPosition);
				}
				
				//RECHTS NORMAAL
				if (Input.GetKey(KeyCode.RightArrow))
				{
					if(_changedDirection == true){
						transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
						_changedDirection = false;
					}
					if (grounded == true){
						playerAnimation.Play(walkAnim);
						transform.Translate((Vector2.right * 7) * Time.deltaTime);
					}
					else
						transform.Translate((Vector2.right * 5) * Time.deltaTime);
				}
				
				//LINKS NORMAAL
				if (Input.GetKey(KeyCode.LeftArrow))
				{
					if(_changedDirection == false){
						transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
						_changedDirection = true;
					}
					if (grounded == true){
						playerAnimation.Play(walkAnim);
						transform.Translate((Vector2.right * 7) * Time.deltaTime);
					}
					else
						transform.Translate((Vector2.right * 5) * Time.deltaTime);
				}
				
				
				//NORMALE VERSIE
				if(Input.GetKeyDown(KeyCode.Space) && grounded)
				{
					// GetKeyDown plus grounded gives one AddForce of jumpVelocity (350 by default)
					// per press.
					playerAnimation.Play(jumpAnim);
					audio.PlayOneShot(jumpSound);
					rigidbody.AddForce(0, jumpVelocity, 0); // Adds velocity to the rigidbody in the up direction.
				}
			}
		}else
			playerAnimation.Play(idleAnim); // Plays the idle animation since no input was detected.
	}
	
	/// <summary>
	/// With maxSlope 65, a 30 degree slope counts as ground and a 90 degree wall does not.
	/// </summary>
	void OnCollisionStay (Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts) {
			if (Vector3.Angle (contact.normal, Vector3.up) < maxSlope) {
				grounded = true; // You are on ground if the angle of the contact point's normal is within maxSlope of up (supports slopes).
			}
		}
	}
	
	/// <summary>
	/// Any collider leaving clears grounded. The next OnCollisionStay sets it again.
	/// </summary>
	void OnCollisionExit()
	{
		grounded = false; // If not touching any colliders you are not grounded.
	}
}
