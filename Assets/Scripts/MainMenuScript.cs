/*
 * Runs the level-select menu: it forces level 0 open in PlayerPrefs, then shows each level's
 * choose button or its locked overlay from the saved "Level{i}" flags; choosing a level stores its
 * index and shows the loading image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MainMenuScript : MonoBehaviour {

    public GameObject[] choseBtn;
    public GameObject[] locked;
    public bool[] islevelLocked;
   bool loading;

    public GameObject loadingImg;

    public void LevelCheck()
    {

        Start();
    }

	// Use this for initialization
	void Start () {
        print(choseBtn.Length);
        // The loop body runs once, so only "Level0" is set to "True", which keeps the first level
        // open even after Clear.
        for (int i = 0; i < 1; i++)
        {
            PlayerPrefs.SetString("Level" + i, "True");
        }

        // The locked and islevelLocked arrays need at least as many entries as choseBtn, because
        // each index is used on all three.
        for (int i = 0; i < choseBtn.Length; i++)
        {
            if (PlayerPrefs.GetString("Level" + i) == "True")
            {
                islevelLocked[i] = false;
                choseBtn[i].SetActive(true);
                locked[i].SetActive(false);
            }
            else
            {
                islevelLocked[i] = true;
                choseBtn[i].SetActive(false);
                locked[i].SetActive(true);
            }
        }

    }
	
	// Update is called once per frame
	void Update () {
    

    }

    public void PlayLevel(int i)
    {
        PlayerPrefs.SetInt("LevelToLoad", i);
        loadingImg.SetActive(true); 
        
    }

    public void Clear()
    {
        PlayerPrefs.DeleteAll();
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Cytalio%20Games&hl=en");

    }


    public void Loading_Screen()
    {


    }

   

}
