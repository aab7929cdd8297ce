/*
 * DeadMenu records stats through the StatsMain component on statHolder, restores normal time
 * scale, then loads "GSEndLevel".
 */
using UnityEngine;

public class DeathCam : MonoBehaviour {

	public GameObject statHolder;
	
	public void Start () {
		
	}
	
	public void Update () {
	}
	
	public void DeadMenu (){
		(statHolder.GetComponent(typeof(StatsMain)) as StatsMain).RecordStats();
		Time.timeScale = 1;
		Application.LoadLevel("GSEndLevel");
	}
}
