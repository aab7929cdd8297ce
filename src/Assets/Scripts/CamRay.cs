/*
 * Each frame casts a ray from this camera through the mouse; on a hit it draws the ray in the
 * scene view and prints "HIT".
 */
using UnityEngine;

public class CamRay : MonoBehaviour {
	
	public void Update (){
		RaycastHit hit;
		Ray ray = this.camera.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray.origin, ray.direction*1000, out hit)){
				Debug.DrawRay(ray.origin, ray.direction*1000, Color.yellow);
				print("HIT");
			
		}
	}
}
