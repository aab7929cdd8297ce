/*
 * Spawns one enemy at this point each time SelectEnemy is called. It rolls 1 to 100, and the
 * current AssetHolder.levelNumber decides which of four prefabs that roll selects. Each spawn
 * bumps MainEnemyHolder.spawns, gives the clone this spawner's tag and passes this object's name
 * to the clone's OpponentAnimate.
 */
using UnityEngine;

public class SpawnPopUp : MonoBehaviour {

	public GameObject bg01;
	public GameObject bg02;
	public GameObject bg03;
	public GameObject bgMexican;

	public string eName;
	public string spawnTag;

	public int lNum;
	
	void Awake(){
		spawnTag = gameObject.tag;
	}
	
	public void SelectEnemy(){
		lNum = AssetHolder.levelNumber;
		int spawnProb;

		// Random.Range with ints excludes 101, so spawnProb runs 1 to 100.
		spawnProb = Random.Range (1, 101);
		
		// Levels outside 1 to 9 match no block, so nothing spawns and the count is unchanged.
		if (lNum == 1) {
			SpawnBG01();
			}
		
		if (lNum == 2) {
			if (spawnProb < 70){
				SpawnBG01();
			}
			if (spawnProb >= 70){
				SpawnBG02();
			}
		}
		
		// Example for level 3: a roll of 1 to 49 spawns bg01, 50 to 79 bg02 and 80 to 100 bg03;
		// the bands never overlap, so each call spawns exactly one enemy.
		if (lNum == 3) {
			if (spawnProb < 50){
				SpawnBG01();
			}
			if (spawnProb >= 50 && spawnProb < 80){
				SpawnBG02();
			}
			if (spawnProb >= 80){
				SpawnBG03();
			}
		}

		if (lNum == 4) {
			if (spawnProb < 40){
				SpawnBG01();
			}
			if (spawnProb >= 40 && spawnProb < 75){
				SpawnBG02();
			}
			if (spawnProb >= 75 && spawnProb < 90){
				SpawnBG03();
			}
			if (spawnProb >= 90){
				SpawnBGMexican();
			}
		}

		if (lNum == 5) {
			if (spawnProb < 40){
				SpawnBG01();
			}
			if (spawnProb >= 40 && spawnProb < 70){
				SpawnBG02();
			}
			if (spawnProb >= 70 && spawnProb < 90){
				SpawnBG03();
			}
			if (spawnProb >= 90){
				SpawnBGMexican();	
			}
		}

		if (lNum == 6) {
			if (spawnProb < 35){
				SpawnBG01();
			}
			if (spawnProb >= 35 && spawnProb < 65){
				SpawnBG02();
			}
			if (spawnProb >= 65 && spawnProb < 80){
				SpawnBG03();
			}
			if (spawnProb >= 80){
				SpawnBGMexican();	
			}
		}

		if (lNum == 7) {
			if (spawnProb < 35){
				SpawnBG01();
			}
			if (spawnProb >= 35 && spawnProb < 60){
				SpawnBG02();
			}
			if (spawnProb >= 60 && spawnProb < 80){
				SpawnBG03();
			}
			if (spawnProb >= 80){
				SpawnBGMexican();	
			}
		}

		if (lNum == 8) {
			if (spawnProb < 20){
				SpawnBG01();
			}
			if (spawnProb >= 20 && spawnProb < 50){
				SpawnBG02();
			}
			if (spawnProb >= 50 && spawnProb < 70){
				SpawnBG03();
			}
			if (spawnProb >= 70){
				SpawnBGMexican();	
			}
		}
		
		// Level 9 uses only the first three prefabs, with bg01 taking every roll below 60.
		if (lNum == 9) {
			if (spawnProb < 60){
				SpawnBG01();
			}
			if (spawnProb >= 60 && spawnProb < 80){
				SpawnBG02();
			}
			if (spawnProb >= 80){
				SpawnBG03();
			}
		}
	}
	
	/// <summary>
	/// The tag is set right after Instantiate, before the clone's Start runs, so a Start on the
	/// clone that reads its tag sees this spawner's tag.
	/// </summary>
	public void SpawnBG01 (){
		MainEnemyHolder.spawns++;
		GameObject bg01Obj = (GameObject)Instantiate (bg01, transform.position, transform.rotation);
		bg01Obj.tag = spawnTag;
		OpponentAnimate oa = bg01Obj.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (gameObject.name);
	}
	
	public void SpawnBG02 (){
		MainEnemyHolder.spawns++;
		GameObject bg02Obj = (GameObject)Instantiate (bg02, transform.position, transform.rotation);
		bg02Obj.tag = spawnTag;
		OpponentAnimate oa = bg02Obj.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (gameObject.name);
	}
	
	public void SpawnBG03 (){
		MainEnemyHolder.spawns++;
		GameObject bg03Obj = (GameObject)Instantiate (bg03, transform.position, transform.rotation);
		bg03Obj.tag = spawnTag;
		OpponentAnimate oa = bg03Obj.GetComponent (typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (gameObject.name);
	}

	/// <summary>
	/// Same steps as SpawnBG01, using the bgMexican prefab.
	/// </summary>
	public void SpawnBGMexican(){
		MainEnemyHolder.spawns++;
		GameObject bgMexObj = (GameObject)Instantiate (bgMexican, transform.position, transform.rotation);
		bgMexObj.tag = spawnTag;
		OpponentAnimate oa = bgMexObj.GetComponent (typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (gameObject.name);
	}
}
