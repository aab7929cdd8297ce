using UnityEngine;

public class ArmEvents : MonoBehaviour
{

	// Audio Source Objects
	public GameObject audioShotL;
	public GameObject audioShotR;
	public GameObject armLeft;
	public GameObject armRight;
	public GameObject mainCam;
	
	#region Start
	
	// Initialize
	public virtual void  Start (){
		
		
	}
	
	#endregion Start
	
	#region Update

	// Update is called once per frame
	public virtual void  Update ()
	{
		
	}

	#endregion Update


	#region Shooting Sound Effects Events
	
	// Play left gunshot sound
	public virtual void  ShootL (){
	
		// audioShotL needs an AudioSource and armLeft an ArmRay component; if either is missing
		// this throws, and a missing sound also leaves the ray flag unset.
		audioShotL.audio.Play();

		// Cast ray at this point in animation
		armLeft.GetComponent<ArmRay>().castRay = true;

	}
	
	// Play right gunshot sound
	public virtual void  ShootR (){
		
		// Same requirements as ShootL, for the right-hand objects.
		audioShotR.audio.Play();

		// Cast ray at this point in animation
		armRight.GetComponent<ArmRay>().castRay = true;

	}
	
	#endregion
	
}
