/*
 * Loads the scene whose build index is stored under "LevelToLoad" in the background, and every
 * frame copies its progress into the image's fill amount and a child label, so 0.45 shows as
 * "Loading 45%".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

	public Image loadingUI;
	public Text loadingLabel;

	AsyncOperation async;

	// Use this for initialization
	void Start () {
		loadingUI = GetComponent<Image>();
		loadingUI.fillAmount = 0f;
		loadingLabel = GetComponentInChildren<Text>();
		StartCoroutine(LoadScene());
	}

	void Update(){
		loadingUI.fillAmount = async.progress;
		loadingLabel.text = string.Format("Loading {0}%", (int)(async.progress * 100));
	}

	IEnumerator LoadScene(){
		async = Application.LoadLevelAsync (PlayerPrefs.GetInt("LevelToLoad"));
		yield return async;
	}

}
