/*
 * Spawns one enemy at this point each time SelectEnemy is called. It rolls 1 to 100, and
 * AssetHolder.levelNumber picks one of five prefabs, with bgShotgun added at levels 5 to 8. Each
 * spawn increments MainEnemyHolder.spawns, tags the clone with this spawner's tag and hands it the
 * spawner name cached in Awake.
 */
using UnityEngine;

public class SpawnStepOut : MonoBehaviour {

	public GameObject bg01;
	public GameObject bg02;
	public GameObject bg03;
	public GameObject bgShotgun;
	public GameObject bgMexican;

	public string eName;
	public string spawnTag;
	public string spawnName;
	
	public int lNum;

	/// <summary>
	/// Cached once here; every spawn method reuses them.
	/// </summary>
	void Awake(){
		spawnTag = gameObject.tag;
		spawnName = gameObject.name;
	}

	public void SelectEnemy(){
		lNum = AssetHolder.levelNumber;
		int spawnProb;
		
		// Integer Random.Range excludes 101, so rolls run 1 to 100.
		spawnProb = Random.Range (1, 101);
		
		// Any level outside 1 to 9 spawns nothing.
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
		
		// Example for level 5: a roll of 85 falls in 80 to 89 and spawns bgMexican, while 90 to
		// 100 gives bgShotgun and 70 to 79 gives bg03.
		if (lNum == 5) {
			if (spawnProb < 40){
				SpawnBG01();
			}
			if (spawnProb >= 40 && spawnProb < 70){
				SpawnBG02();
			}
			if (spawnProb >= 70 && spawnProb < 80){
				SpawnBG03();
			}
			if (spawnProb >= 80 && spawnProb < 90){
				SpawnBGMexican();	
			}
			if (spawnProb >= 90){
				SpawnBGShotgun();		
			}
		}
		
		if (lNum == 6) {
			if (spawnProb < 30){
				SpawnBG01();
			}
			if (spawnProb >= 30 && spawnProb < 50){
				SpawnBG02();
			}
			if (spawnProb >= 50 && spawnProb < 70){
				SpawnBG03();
			}
			if (spawnProb >= 70 && spawnProb < 85){
				SpawnBGMexican();	
			}
			if (spawnProb >= 85){
				SpawnBGShotgun();		
			}
		}
		
		if (lNum == 7) {
			if (spawnProb < 20){
				SpawnBG01();
			}
			if (spawnProb >= 20 && spawnProb < 40){
				SpawnBG02();
			}
			if (spawnProb >= 40 && spawnProb < 60){
				SpawnBG03();
			}
			if (spawnProb >= 60 && spawnProb < 80){
				SpawnBGMexican();	
			}
			if (spawnProb >= 80){
				SpawnBGShotgun();		
			}
		}
		
		// Level 8 gives bg02 only rolls 20 to 29, while bgMexican takes 50 to 79 and bgShotgun 80
		// to 100.
		if (lNum == 8) {
			if (spawnProb < 20){
				SpawnBG01();
			}
			if (spawnProb >= 20 && spawnProb < 30){
				SpawnBG02();
			}
			if (spawnProb >= 30 && spawnProb < 50){
				SpawnBG03();
			}
			if (spawnProb >= 50 && spawnProb < 80){
				SpawnBGMexican();	
			}
			if (spawnProb >= 80){
				SpawnBGShotgun();		
			}
		}
		
		// Level 9 drops bgMexican and bgShotgun and uses a three-way split, with bg01 taking rolls
		// below 60.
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
	/// The tag is set right after Instantiate, before the clone's Start, so a Start that reads the
	/// clone's tag sees this spawner's tag; OpponentShoot.GetAnimations uses that tag to choose
	/// clips.
	/// </summary>
	public void SpawnBG01 (){
		MainEnemyHolder.spawns++;
		GameObject bg01Obj = (GameObject)Instantiate (bg01, transform.position, transform.rotation);
		bg01Obj.tag = spawnTag;
		OpponentAnimate oa = bg01Obj.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (spawnName);
	}
	
	public void SpawnBG02 (){
		MainEnemyHolder.spawns++;
		GameObject bg02Obj = (GameObject)Instantiate (bg02, transform.position, transform.rotation);
		bg02Obj.tag = spawnTag;
		OpponentAnimate oa = bg02Obj.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (spawnName);
	}
	
	public void SpawnBG03 (){
		MainEnemyHolder.spawns++;
		GameObject bg03Obj = (GameObject)Instantiate (bg03, transform.position, transform.rotation);
		bg03Obj.tag = spawnTag;
		OpponentAnimate oa = bg03Obj.GetComponent (typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (spawnName);
	}
	
	/// <summary>
	/// Same steps as SpawnBG01, using the bgShotgun prefab.
	/// </summary>
	public void SpawnBGShotgun(){
		MainEnemyHolder.spawns++;
		GameObject bgShotObj = (GameObject)Instantiate (bgShotgun, transform.position, transform.rotation);
		bgShotObj.tag = spawnTag;
		OpponentAnimate oa = bgShotObj.GetComponent (typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (spawnName);
	}

	public void SpawnBGMexican (){
		MainEnemyHolder.spawns++;
		GameObject bgMexObj = (GameObject)Instantiate (bgMexican, transform.position, transform.rotation);
		bgMexObj.tag = spawnTag;
		OpponentAnimate oa = bgMexObj.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (spawnName);
	}
}
