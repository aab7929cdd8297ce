/*
 * Each frame raycasts from the mouse; a Fire1 press over a collider tagged ButtonContinue plays
 * the click sound and loads the "GSMainMenu" scene.
 */
using UnityEngine;

public class EndCam : MonoBehaviour {
	public GameObject buttonClick;
	
	public void Start () {
		
	}
	
	public void Update () {
		
		RaycastHit hit;
		Ray ray = this.camera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray.origin, ray.direction*1000, out hit)){
				Debug.DrawRay(ray.origin, ray.direction*1000, Color.yellow);
			
		}
		if(Input.GetButtonDown("Fire1")&&hit.collider!=null&&hit.collider.tag=="ButtonContinue"){
			buttonClick.audio.Play();
			Application.LoadLevel("GSMainMenu");
		}
	}
	
}
