using UnityEngine;
using System.Collections;

public class CashItem : MonoBehaviour {
	public GameObject cash;
	public GameObject dummylock;
	// Set once the level's success is on its way, so that it starts only once.
	bool completing;

	void Start () {
		// EnemyCount is static, so it outlives scene loads; resetting it here keeps earlier kills
		// from counting toward this level's threshold.
		heroattack.EnemyCount = 0;
	}	

	void Update () {
		if(Application.loadedLevel == 4 && heroattack.EnemyCount == 3){
			cash.SetActive(true);
		}
		
		if(Application.loadedLevel == 8 && heroattack.EnemyCount == 4){
			cash.SetActive(true);
		}
		
		if(Application.loadedLevel == 10 && heroattack.EnemyCount == 5){
			cash.SetActive(true);
		}
		
		if(Application.loadedLevel == 15 && heroattack.unlock == 1 && !completing){
			completing = true;
			StartCoroutine("lvlcomp");
		}

		if(Application.loadedLevel == 16 && heroattack.unlock == 1){
			// Runs every frame while unlock is 1, turning the lock's second child 10 degrees per
			// frame; lvlcomp2 starts on the first of them.
			dummylock.transform.GetChild(1).Rotate(0f,-10f,0f);
			if(!completing) StartCoroutine("lvlcomp2");
			completing = true;
		}
		
		if(Application.loadedLevel == 17 && heroattack.EnemyCount == 3){
			cash.SetActive(true);
		}
	}

	IEnumerator lvlcomp(){
		yield return new WaitForSeconds(1.5f);
		transform.GetComponent<GameDialogs>().Dia_Success();
	}
	IEnumerator lvlcomp2(){
		yield return new WaitForSeconds(2.5f);
		transform.GetComponent<GameDialogs>().Dia_Success();
	}
}
