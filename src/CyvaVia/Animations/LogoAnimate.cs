/*
 * Plays the logo intro animation and, for each of three shot steps, shows a bullet hole, plays its
 * sound and spawns a blood particle at the matching blood spot. LoadGame hands control to the Logo
 * component on the main camera to start loading the menu.
 */
using UnityEngine;

[System.Serializable]
public class LogoAnimate : MonoBehaviour {
	public GameObject mainCamera;
	public GameObject bulletHole01;
	public GameObject bulletHole02;
	public GameObject bulletHole03;
	public GameObject bloodSpot01;
	public GameObject bloodSpot02;
	public GameObject bloodSpot03;
	public GameObject bloodParticle;
	
	public virtual void Start (){}
	
	public virtual void StartAnimation (){
		animation.Play("LogoShot");
	}
	
	public virtual void ShootLogo01 (){
		bulletHole01.SetActive(true);
		bulletHole01.audio.Play();
		Instantiate(bloodParticle, bloodSpot01.transform.position, bloodSpot01.transform.rotation);
	}
	
	public virtual void ShootLogo02 (){
		bulletHole02.SetActive(true);
		bulletHole02.audio.Play();
		Instantiate(bloodParticle, bloodSpot02.transform.position, bloodSpot02.transform.rotation);
	}
	
	public virtual void ShootLogo03 (){
		bulletHole03.SetActive(true);
		bulletHole03.audio.Play();
		Instantiate(bloodParticle, bloodSpot03.transform.position, bloodSpot03.transform.rotation);
	}
	
	public virtual void LoadGame (){
		// LoadMain runs as a coroutine owned by this component, so it stops if this object is
		// disabled or destroyed before the scene loads.
		StartCoroutine(((Logo)mainCamera.GetComponent(typeof(Logo))).LoadMain());
	}
	
}
