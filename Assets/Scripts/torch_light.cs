using UnityEngine;

public class torch_light : MonoBehaviour {
	int pressCount;
	public GameObject torch;
	           
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.F)) {
			count ();
		}
		// An odd F press count means the torch is on. The torch state is re-applied every frame.
		if (pressCount % 2 == 0) {
			torch_off();
		} else {
			torch_on();
		}
	}

	void count () {
		pressCount++;
	}

	void torch_on () {
		torch.SetActive (true);
	}

	void torch_off () {
		torch.SetActive (false);
	}
}
