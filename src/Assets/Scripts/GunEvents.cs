/*
 * Tracks which gun object and which cock and shoot clip names the shared animation handlers use.
 * Start picks the navy setup, and SwitchGun swaps all three fields together. SideArmTime nearly
 * freezes game time and starts the side-attack countdown.
 */
using UnityEngine;

[System.Serializable]
public class GunEvents : MonoBehaviour{
	
	public GameObject gun;
	public GameObject navGun;
	public GameObject coltGun;
	public GameObject hcGun;
	public GameObject coltGunL;
	
	public GameObject specialTimer;
	
	public GameObject cockSound;
	
	public string animCock;
	public string animShoot;
	
	public virtual void Start(){
		gun = navGun;
		animCock = "CockNavy";
		animShoot = "ShootNavy";
	}

	// Normal animations
	public virtual void NavyCock(){
		gun.animation.CrossFade(animCock, 0.01f);
		
		cockSound.audio.Play();
	}
	
	public virtual void NavyShoot(){
		gun.animation.CrossFade(animShoot, 0.01f);
	}
	
	public virtual void SideArmTime(){
		// At a time scale of 0.01, scaled waits last 100 times longer. StartSide's five 0.01 s
		// waits therefore take about five real seconds.
		Time.timeScale = 0.01f;
		StartCoroutine(specialTimer.GetComponent<SpecialAttackTimer>().StartSide());
	}
	
	/// <summary>
	/// Any gunNum other than 1, 2 or 3 leaves the current gun and clip names unchanged.
	/// </summary>
	public virtual void SwitchGun(int gunNum){
		if (gunNum == 1){
			gun = navGun;
			animCock = "CockNavy";
			animShoot = "ShootNavy";
		}
		
		if (gunNum == 2){
			gun = coltGunL;
			animCock = "CockColtL";
			animShoot = "ShootColtL";
		}
		
		if (gunNum == 3){
			gun = hcGun;
			animCock = "CockHC";
			animShoot = "ShootHC";
		}
		
		
		
	}
}
