using UnityEngine;
using UnityEngine.UI;

public class EnemyCounr : MonoBehaviour {
	GameObject[] enemy ;
 public int Enemylength;
	GameObject[] airPlane;
	ENmy[] chopper;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 Check();
	}
	

	void Check(){
		
		enemy = GameObject.FindGameObjectsWithTag ("Enemy");
		chopper = FindObjectsOfTypeAll(typeof(ENmy)) as ENmy[];
		// Stores the enemies still present under "KilledEnemy", rewritten every frame.
		PlayerPrefs.SetInt ("KilledEnemy", enemy.Length + chopper.Length);
		print (enemy.Length + chopper.Length);



	}
	
}
