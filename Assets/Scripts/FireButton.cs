using UnityEngine;

// The HUD's fire control. Its statics are shared with the player control and the mission GUI.
public class FireButton : MonoBehaviour {
	public static int MAX_HEALTH;
	public static int killed;
	public static int Bullets_Counter;
	public static bool Pause;
	// The radar and play time run while this is set: gameplayGUI clears it on pause, clear and death.
	public static bool pausebool = true;
	public static bool zoom_bool;
	public static bool gameover;
	public static bool levelbool;
	public static bool Objective_Bool;
	public static bool fireSelected;
	public static bool aimSelected;
	public static bool dontPlayIdleAnimation;

	// The counters are this scene's own, so each mission starts them again.
	void Start () {
		killed = 0;
		Bullets_Counter = 0;
		pausebool = true;
	}
}
