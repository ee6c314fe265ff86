using UnityEngine;
using UnityEngine.UI;

public class EnemyCounr : MonoBehaviour {
	GameObject[] enemy ;
 public int Enemylength;
	GameObject[] airPlane;
	ENmy[] choper;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 Check();
	}
	

	void Check(){
		
		enemy = GameObject.FindGameObjectsWithTag ("Enemy");
		choper = FindObjectsOfTypeAll(typeof(ENmy)) as ENmy[];
		// Stores the enemies still present under "KilledEnemy", rewritten every frame.
		PlayerPrefs.SetInt ("KilledEnemy", enemy.Length + choper.Length);
		print (enemy.Length + choper.Length);



	}
	
}
