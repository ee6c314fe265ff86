/*
 * Drives a CharacterController player each frame from the Horizontal and Vertical axes,
 * cross-fading run, aim, crouch and idle clips on the object found as "PlayerSolider". Update
 * reads shared static flags on FireButton (health, fire, aim, dontPlayIdleAnimation) to decide
 * whether to move, animate or return early. It picks forward, backward or sidestep from the larger
 * absolute axis, scales a unit direction by the matching speed, adds gravity and stored vertical
 * velocity, and moves the character. Crouch_Bool is static, so every instance shares it, and Start
 * resets it to false.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(CharacterController))]
public class PlayerRelativeControl : MonoBehaviour
{
	public GunManager weaponSystem;
	/// <summary>
	/// Its local x and z are eased toward a target each frame at the end of Update; its y is never
	/// changed here.
	/// </summary>
	public Transform cameraPivot;
	/// <summary>
	/// Update overwrites these three speeds every frame from Crouch_Bool, so values set elsewhere
	/// do not last.
	/// </summary>
	private float forwardSpeed;
	private float backwardSpeed;
	private float sidestepSpeed;
	/// <summary>
	/// Only used to pull the camera pivot back while airborne: with the default 8 the pivot's
	/// target z is -2.
	/// </summary>
	public float jumpSpeed = 8.0f;
	public float inAirMultiplier = 0.25f;
	public Vector2 rotationSpeed = new Vector2(50, 25);
	private Transform thisTransform;
	private CharacterController character;
	/// <summary>
	/// SmoothDamp state for the pivot; only x and z are used, each carried between frames.
	/// </summary>
	private Vector3 cameraVelocity;
	/// <summary>
	/// Accumulates gravity only while airborne and is zeroed after any move that ends grounded.
	/// </summary>
	private Vector3 velocity;

	//Run Player Animations
	public AnimationClip runPlayerForwAnim;
	public AnimationClip runPlayerAimForwAnim;

	public AnimationClip runPlayerBackAnim;
	public AnimationClip runPlayerAimBackAnim;

	public AnimationClip runPlayerAimRightAnim;
	public AnimationClip runPlayerAimLeftAnim;

	public AnimationClip idlePlayerAnim;

	public AnimationClip shootFrontPlayerAnim;

	//Crouch Player Animations
	[System.NonSerialized]
	public static bool		 Crouch_Bool = false;
	/// <summary>
	/// Start assigns no animation layer to any crouch clip.
	/// </summary>
	public AnimationClip idlePlayerAnim_Crouch;
	public AnimationClip runPlayerForwAnim_Crouch;
	public AnimationClip runPlayerAimForwAnim_Crouch;
	
	public AnimationClip runPlayerBackAnim_Crouch;
	public AnimationClip runPlayerAimBackAnim_Crouch;
	
	public AnimationClip runPlayerAimRightAnim_Crouch;
	public AnimationClip runPlayerAimLeftAnim_Crouch;

	private bool isEnabled;

	public void Start ()
	{
		Crouch_Bool = false;
		thisTransform = (Transform)GetComponent (typeof(Transform));
		character = (CharacterController)GetComponent (typeof(CharacterController));

		//CAUTION: Run Anim needs to be the LOWEST index of any middle Animations that need to play simultaneously (such as, Aiming, and Shooting, which include, upper body animations)
		GameObject.Find ("PlayerSolider").animation [runPlayerForwAnim.name].layer = 10;
		// In the legacy Animation system higher layers take precedence, so the shoot clip on 20
		// overrides every movement clip here.
		GameObject.Find ("PlayerSolider").animation [runPlayerBackAnim.name].layer = 11;
		
		GameObject.Find ("PlayerSolider").animation [runPlayerAimForwAnim.name].layer = 12;
		GameObject.Find ("PlayerSolider").animation [runPlayerAimBackAnim.name].layer = 13;
		
		GameObject.Find ("PlayerSolider").animation [runPlayerAimRightAnim.name].layer = 14; 
		GameObject.Find ("PlayerSolider").animation [runPlayerAimLeftAnim.name].layer = 15; 

		GameObject.Find ("PlayerSolider").animation [idlePlayerAnim.name].layer = 16;
		GameObject.Find ("PlayerSolider").animation [shootFrontPlayerAnim.name].layer = 20;

	}

	public void OnEndGame()
	{
		// Once disabled, Unity stops calling Update, so the player neither moves nor animates.
		enabled = false;
	}

	public void Update ()
	{
		// Speeds are set before the C toggle below, so after a toggle the new speed applies from
		// the next frame while the animation switches in this one.
		if (Crouch_Bool == false) {
			forwardSpeed = 3.5f;
			backwardSpeed = 2.5f;
			sidestepSpeed = 3.0f;
		} else {
			forwardSpeed = 1.25f;
			backwardSpeed = 0.8f;
			sidestepSpeed = 1.0f;
		}

		if(Input.GetKeyDown(KeyCode.C)){
			Crouch_Bool = !Crouch_Bool;
		}


		// With no health the player only idles: the early return skips movement, gravity and
		// camera easing.
		if (FireButton.MAX_HEALTH <= 0)
		{
			if(FireButton.dontPlayIdleAnimation == false)
			{
				if(Crouch_Bool == false)
					GameObject.Find ("PlayerSolider").animation.CrossFade (idlePlayerAnim.name, 0.2f, PlayMode.StopAll);
				else
					GameObject.Find ("PlayerSolider").animation.CrossFade (idlePlayerAnim_Crouch.name, 0.2f, PlayMode.StopAll);
			}
			return;
		}


		// While firing, the whole frame is skipped, including gravity.
		if (FireButton.fireSelected == true)
			return;


		Vector3 cachedDirection;

		// Cache some data
		if (Application.platform == RuntimePlatform.Android) {
			// On any platform other than Android the direction stays zero, so only gravity and
			// stored velocity move the character.
			cachedDirection = thisTransform.TransformDirection (new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical")));
		} else
			cachedDirection = Vector3.zero;

		
		
		

		// Flattening before normalizing keeps the result on the ground plane; a zero vector stays
		// zero.
		cachedDirection.y = 0;
		cachedDirection.Normalize ();
		// The flag holds the player in place: the unit direction alone would still move it.
		if (FireButton.dontPlayIdleAnimation)
			cachedDirection = Vector3.zero;

		
		
		Vector3 cameraTarget = Vector3.zero;

		Vector2 direction = Vector2.zero;

		
		// Absolute values let the larger axis choose the mode regardless of sign; the sign is read
		// again from the raw axis below.
		if (Application.platform == RuntimePlatform.Android)
			direction = new Vector2(Mathf.Abs (Input.GetAxis ("Horizontal")), Mathf.Abs (Input.GetAxis ("Vertical")));
		

		// Forwards / Backwards
		if (direction.y > direction.x) {
			
			if (Input.GetAxis ("Vertical") > 0) {

				
				if(FireButton.dontPlayIdleAnimation == false)
				{
					// Move forwards
					cachedDirection *= forwardSpeed * direction.y;

					if(Crouch_Bool == false)
						RunForward ();
					else
						RunForward_Crouch();
				}
			} else {
				if(FireButton.dontPlayIdleAnimation == false)
				{
					// Move backwards
					cachedDirection *= backwardSpeed * direction.y;

					if(Crouch_Bool == false)
						RunBackward ();
					else
						RunBackward_Crouch();
				}
			}
		} else {
			// Example: axes (-0.8, 0.3) give direction (0.8, 0.3), so the left clip plays and the
			// unit vector is scaled by sidestepSpeed 3.0 times 0.8, moving 2.4 units per second.
			if (direction.y < direction.x) {

				
				
				

				if (Input.GetAxis ("Horizontal") < 0) {
					if(Crouch_Bool == false)
						RunLeft ();
					else
						RunLeft_Crouch();
				} else {
					if(Crouch_Bool == false)
						RunRight ();
					else
						RunRight_Crouch();
				}

				if(FireButton.dontPlayIdleAnimation == false)
				{
					// Sidestep
					cachedDirection *= sidestepSpeed * direction.x;
				}
			} else {

				if (direction == Vector2.zero) {
					if(FireButton.dontPlayIdleAnimation == false )
					{
						if(Crouch_Bool == false)
							GameObject.Find ("PlayerSolider").animation.CrossFade (idlePlayerAnim.name, 0.2f, PlayMode.StopAll);
						else
							GameObject.Find ("PlayerSolider").animation.CrossFade (idlePlayerAnim_Crouch.name, 0.2f, PlayMode.StopAll);
					}
				} else {
					
					// Equal nonzero axes play the forward clip but leave the unit direction
					// unscaled, so the player moves at 1 unit per second.
					if(Crouch_Bool == false)
						RunForward ();
					else
						RunForward_Crouch();
				}


			}
			
		}

		// The check reads the grounded state left by the previous Move call.
		if (character.isGrounded == false) {
			velocity.y = velocity.y + (Physics.gravity.y * Time.deltaTime);

			// Only the airborne case sets a camera target; otherwise the pivot eases back to x and
			// z of zero.
			cameraTarget.z = -jumpSpeed * 0.25f;

			// With the default 0.25, a forward speed of 3.5 becomes 0.875 while airborne.
			cachedDirection.x *= inAirMultiplier;
			cachedDirection.z *= inAirMultiplier;
		}

		cachedDirection += velocity;

		// Gravity is added every frame, even when grounded, which keeps the controller pressed
		// onto the ground.
		cachedDirection += Physics.gravity;

		// Everything above is in units per second; scaling by the frame time turns it into this
		// frame's displacement.
		cachedDirection *= Time.deltaTime;

		// Move the character
		character.Move (cachedDirection);

		if (character.isGrounded == true)
			velocity = Vector3.zero;

		Vector3 target = cameraPivot.localPosition;

		// Sideways easing takes 0.30 seconds and front-back easing 0.50 seconds.
		target.x = Mathf.SmoothDamp (target.x, cameraTarget.x, ref cameraVelocity.x, 0.30f);
		target.z = Mathf.SmoothDamp (target.z, cameraTarget.z, ref cameraVelocity.z, 0.50f);

		cameraPivot.localPosition = target;
	}




	/// <summary>
	/// Not aiming plays the plain run clip and aiming plays the aim variant, both cross-faded over
	/// 0.5 seconds and stopping all other clips; neither plays while dontPlayIdleAnimation is set.
	/// </summary>
	public void RunForward ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerForwAnim.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimForwAnim.name, 0.5f, PlayMode.StopAll);
			
		}
	}

	public void RunForward_Crouch ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerForwAnim_Crouch.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimForwAnim_Crouch.name, 0.5f, PlayMode.StopAll);	
		}
	}

	public void RunBackward ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerBackAnim.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimBackAnim.name, 0.5f, PlayMode.StopAll);
		}
	}

	public void RunBackward_Crouch ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerBackAnim_Crouch.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimBackAnim_Crouch.name, 0.5f, PlayMode.StopAll);
		}
	}

	/// <summary>
	/// Both branches use the aim-left clip: the non-aiming branch cross-fades into it, while the
	/// aiming branch starts it at once with Play.
	/// </summary>
	public void RunLeft ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimLeftAnim.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			
			GameObject.Find ("PlayerSolider").animation.Play (runPlayerAimLeftAnim.name, PlayMode.StopAll);
		}
	}

	public void RunLeft_Crouch ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
			{
				// The two print labels show which branch ran in the console.
				print ("Left1");
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimLeftAnim_Crouch.name, 0.5f, PlayMode.StopAll);
			}
		} else if (FireButton.dontPlayIdleAnimation == false) {
			print ("Left2");
			GameObject.Find ("PlayerSolider").animation.Play (runPlayerAimLeftAnim_Crouch.name, PlayMode.StopAll);
		}
	}

	public void RunRight ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimRightAnim.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			
			GameObject.Find ("PlayerSolider").animation.Play (runPlayerAimRightAnim.name, PlayMode.StopAll);
		}
	}

	public void RunRight_Crouch ()
	{
		if (FireButton.aimSelected == false) {
			if(FireButton.dontPlayIdleAnimation == false)
				GameObject.Find ("PlayerSolider").animation.CrossFade (runPlayerAimRightAnim_Crouch.name, 0.5f, PlayMode.StopAll);
		} else if (FireButton.dontPlayIdleAnimation == false) {
			GameObject.Find ("PlayerSolider").animation.Play (runPlayerAimRightAnim_Crouch.name, PlayMode.StopAll);
		}
	}
}
