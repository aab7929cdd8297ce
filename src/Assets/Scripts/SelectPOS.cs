/*
 * Doubles one animation clip's speed, sets another to play in reverse, and on Cocked starts the
 * main camera's firing coroutine.
 */
using UnityEngine;

public class SelectPOS : MonoBehaviour {
	
	public GameObject mainCam;
	
	void Awake (){
	
		animation["CockAction"].speed = 2;
		animation["DrawCockerDn"].speed = -1;
		}
	
	public void StartSelection (){
		}

	public void Cocked (){
		StartCoroutine(mainCam.GetComponent<CamHoverPoint>().FireShots());
		}
}
