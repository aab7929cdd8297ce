/*
 * Fades its object by lowering the material alpha 0.5 per second, so full opacity reaches zero in
 * 2 seconds; KillIt destroys pointHolder.
 */
using UnityEngine;

public class PointsFade : MonoBehaviour {

	public GameObject pointHolder;
	
	public float pointAlpha; 
	public bool fade;
	
	// Use this for initialization
	public void Start (){
		animation.Play();
	}
	
	// Update is called once per frame
	public void Update (){
		
	
		pointAlpha= gameObject.renderer.material.color.a;
		// Alpha is not clamped and keeps falling below zero.
		pointAlpha = pointAlpha - (0.5f*Time.deltaTime);
		gameObject.renderer.material.color = new Color(gameObject.renderer.material.color.r,gameObject.renderer.material.color.g,gameObject.renderer.material.color.b,pointAlpha);
		
	}
	
	public void KillIt (){
		Destroy(pointHolder);
	}
}
