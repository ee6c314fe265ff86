/*
 * Handles weapon view input: each N press toggles a zoom that narrows the camera's field of view
 * and draws a full-screen scope texture, and each Space press steps to the next gun, with one gun
 * active at a time.
 */
using UnityEngine;

public class cameracheckzee : MonoBehaviour {
	public Camera camera;
	public GameObject[] gun;
	float defaultFieldOfView;
	int zoomPressCount;
	int guncount;
	int gunTotal;
	bool zoom;
	public bool var1;
	public Texture2D Scope;
	Rect position;
	bool draw;
	// Use this for initialization
	void Start () {
		draw = false;
		defaultFieldOfView = camera.fieldOfView;
		gunTotal = gun.Length; 
		position = new Rect (0, 0, Screen.width * 1, Screen.height * 1);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.N)) {
			countZoom ();
		}
		// The parity of the press count sets the zoom state again every frame; an odd count means
		// zoomed in.
		if (zoomPressCount % 2 == 0) {
						zoomout();
				} else {
						zoomin();
				}

		if (Input.GetKeyDown (KeyCode.Space)) {
						countGun ();
				}
				// With three guns the counter values 0, 1, 2, 3 select guns 0, 1, 2, 0; every
				// branch touches gun[0] to gun[2], so the array needs at least three entries.
				if (guncount % gunTotal == 0) {
						gun [0].SetActive (true);
						gun [1].SetActive (false);
						gun [2].SetActive (false);
				} else if (guncount % gunTotal == 1) {
						gun [0].SetActive (false);
						gun [1].SetActive (true);
						gun [2].SetActive (false);
				} else if (guncount % gunTotal == 2) {
						gun [0].SetActive (false);
						gun [1].SetActive (false);
						gun [2].SetActive (true);
				}

	}



	void zoomin(){
		draw = true;
		// A default field of view of 60 becomes 3 while zoomed.
		camera.fieldOfView = defaultFieldOfView / 20;

	}


	void zoomout(){
		draw = false;
		camera.fieldOfView = defaultFieldOfView;

	}






	void countZoom () {
		zoomPressCount++;
	}

	void countGun () {
				guncount++;
		}

	void OnGUI () {
		if (draw) {
				
						GUI.DrawTexture (position,Scope);
		}

		}
}
