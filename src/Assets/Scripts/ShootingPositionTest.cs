using UnityEngine;

public class ShootingPositionTest : MonoBehaviour {

	
	
	// Use this for initialization
	public void Start (){
	
		
	}
	
	// Update is called once per frame
	public void Update (){
		
		// Keypad 1 and 2 play the move clips directly, with no other checks.
		if(Input.GetKeyDown(KeyCode.Keypad1)){
			animation.Play("MoveToL1_2");
		}
		if(Input.GetKeyDown(KeyCode.Keypad2)){
			animation.Play("MoveToL1_3");
		}
		
	}
	
}
