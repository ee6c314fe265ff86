/*
 * Draws a full-screen texture and loads the next scene in build order when any key is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class splashscript : MonoBehaviour {

	public Texture TaptoCon;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.anyKeyDown)
		{
			Application.LoadLevel (Application.loadedLevel + 1);
		}

}

	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),TaptoCon);
	}
}
