/*
 * Spawns runner enemies at this point and arms the RunnerCollider that catches them; Reset is the
 * delayed respawn that RunnerCollider starts after destroying one.
 */
using UnityEngine;
using System.Collections;

public class Spawnrunner : MonoBehaviour {

	public GameObject bgRun;

	public GameObject spawnCollider;

	public string spawnTag;

	public string resetTag;
	
	void Start () {
		spawnTag = gameObject.tag;
	}

	public void SpawnEnemy (){
		MainEnemyHolder.spawns++;
		GameObject bgObj = (GameObject)Instantiate (bgRun, transform.position, transform.rotation);
		bgObj.tag = spawnTag;
		OpponentAnimate oa = bgObj.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (gameObject.name);
		ActivateTrigger ();
	}

	/// <summary>
	/// Waits 2 or 3 seconds, since int Range excludes 4; unlike SpawnEnemy, it does not increment
	/// MainEnemyHolder.spawns.
	/// </summary>
	public IEnumerator Reset (){
		int randNum = Random.Range (2, 4);
		yield return new WaitForSeconds (randNum);
		GameObject newEnemy = (GameObject)Instantiate (bgRun, transform.position, transform.rotation);
		newEnemy.tag = spawnTag;
		OpponentAnimate oa = newEnemy.GetComponent(typeof(OpponentAnimate)) as OpponentAnimate;
		oa.SetSpawnName (gameObject.name);
		ActivateTrigger ();
	}

	/// <summary>
	/// Re-arms the collider, which disarms itself after each catch.
	/// </summary>
	public void ActivateTrigger(){
		RunnerCollider rc = spawnCollider.GetComponent (typeof(RunnerCollider)) as RunnerCollider;
		rc.activeTrigger = true;
	}

}
