/*
 * Drives one spawned enemy's shooting cycle. Start maps the clone's name to hit chance and bullet
 * power, and maps name plus spawner tag to four animation clip names; then GenerateCount rolls a
 * shot count and plays the entry clip. Each ShootBullet or ShootBulletDouble2 deducts a shot and
 * either queues another shoot clip or crossfades to hiding, and HideTimer later restarts the
 * cycle. Static flags shared by every instance switch all barrel sounds between half and normal
 * pitch.
 */
using UnityEngine;
using System.Collections;

public class OpponentShoot : MonoBehaviour {

	public GameObject smoke;
	public GameObject barrelObj;
	public GameObject barrelObj2;
	public GameObject assetHolder;
	public GameObject hitHolder;
	public int shotCount;
	public int hitPercentage;
	public int bulletPower;

	/// <summary>
	/// Any code may set these; the first instance whose Update sees one clears it and repitches
	/// every opponent once.
	/// </summary>
	public static bool startSlow;
	public static bool stopSlow;
	public static bool slowMotion;

	public string startAnimation;
	public string hideAnimation;
	public string shootAnimation;
	public string hitAnimation;

	public string bgName;
	public string bgTag;
	public int shots;

	public static bool hidden;
	public bool badGuyHiding;
	public string guyTag2;

	void Awake(){
		shotCount = 0;
	}

	void Start () {
		hitHolder = GameObject.FindWithTag ("HitPic");
		assetHolder = GameObject.FindWithTag ("AssetHolder");
		bgName = gameObject.name;
		bgTag = gameObject.tag;
		GetAnimations (bgName, bgTag);
		GetHitPercentage (bgName);

		// An enemy spawned while slow motion is already on must join it, so this re-raises the
		// shared flag for the next Update.
		if (slowMotion == true) {
			startSlow = true;
		}

		GenerateCount ();
	}

	void Update () {

		if (startSlow == true) {
			startSlow = false;
			foreach (OpponentShoot opponent in FindObjectsOfType(typeof(OpponentShoot))) {
				opponent.SlowPitch ();
			}
		}

		if (stopSlow == true) {
			stopSlow = false;
			foreach (OpponentShoot opponent in FindObjectsOfType(typeof(OpponentShoot))) {
				opponent.NormalPitch();
			}
		}
		
	}

	public void SlowPitch(){
		barrelObj.audio.pitch = 0.5f;
		if (barrelObj2 != null) {
			barrelObj2.audio.pitch = 0.5f;
		}
	}

	public void NormalPitch(){
		barrelObj.audio.pitch = 1;
		if (barrelObj2 != null) {
			barrelObj2.audio.pitch = 1;
		}
	}

	/// <summary>
	/// Names must match exactly, including the (Clone) suffix Instantiate adds; an unknown name
	/// leaves hitPercentage and bulletPower at their previous values.
	/// </summary>
	public void GetHitPercentage(string guyName){
		if (guyName == "NewBadGuy(Clone)") {
			hitPercentage = 90;
			bulletPower = 4;
		} 

		if (guyName == "BadGuy02(Clone)") {
			hitPercentage = 80;
			bulletPower = 6;
		} 

		if (guyName == "BadGuy03(Clone)") {
			hitPercentage = 70;
			bulletPower = 8;
		}

		if (guyName == "BadGuyMexican(Clone)") {
			hitPercentage = 60;
			bulletPower = 10;
		}

		if (guyName == "BadGuyShotGun(Clone)") {
			hitPercentage = 75;
			bulletPower = 12;
		}
	}

	/// <summary>
	/// Three name groups each have their own clip sets; within a group the spawner tag picks the
	/// side, and an unmatched tag leaves the strings unchanged, except for the shotgun, where every
	/// tag other than popOut gets the left clips.
	/// </summary>
	public void GetAnimations(string guyName, string guyTag){
		if (guyName == "NewBadGuy(Clone)" || guyName == "BadGuy02(Clone)") {
			if (guyTag == "popUp"){
				startAnimation = "PopUp";
				hideAnimation = "HidePopUp";
				shootAnimation = "ShootPopUp";
				hitAnimation = "HitPopUpNEW";
			}
			if (guyTag == "popOut"){
				startAnimation = "StepOut";
				hideAnimation = "HideStepOut";
				shootAnimation = "ShootStepOut";
				hitAnimation = "HitStepOutNEW";
			}
			if (guyTag == "popOutLeft"){
				startAnimation = "StepOutLeft";
				hideAnimation = "HideStepOutLeft";
				shootAnimation = "ShootStepOutLeft";
				hitAnimation = "HitStepOutLeft";
			}
		}
		
		
		if (guyName == "BadGuy03(Clone)" || guyName == "BadGuyMexican(Clone)") {
			if (guyTag == "popUp"){
				startAnimation = "PopUpDouble";
				hideAnimation = "PopUpDoubleHide";
				shootAnimation = "PopUpDoubleShoot";
				hitAnimation = "PopUpDoubleHit";
			}
			if (guyTag == "popOut"){
				startAnimation = "StepOutDoubleNEW";
				hideAnimation = "DoubleHideNEW";
				shootAnimation = "DoubleShoot";
				hitAnimation = "DoubleHitNEW";
			}
			if (guyTag == "popOutLeft"){
				startAnimation = "StepOutDoubleLeft";
				hideAnimation = "DoubleHideLeft";
				shootAnimation = "DoubleShootLeft";
				hitAnimation = "DoubleHitLeft";
			}
		}
		
		if (guyName == "BadGuyShotGun(Clone)") {
			if (guyTag == "popOut"){
				startAnimation = "PopOutShotgun";
				hideAnimation = "HideShotgun";
				shootAnimation = "ShootShotgun";
				hitAnimation = "HitShotgun";
			} else {
				startAnimation = "PopOutShotgunLeft";
				hideAnimation = "HideShotgunLeft";
				shootAnimation = "ShootShotgunLeft";
				hitAnimation = "HitShotgunLeft";
			}
		} 
	}

	/// <summary>
	/// Random.Range with ints excludes the maximum, so other enemies fire 2 to 6 shots and the
	/// shotgun 1 or 2.
	/// </summary>
	public void GenerateCount(){

		if (gameObject.name != "BadGuyShotGun(Clone)") {
			shotCount = Random.Range (2, 7);
			animation.Play (startAnimation);
		} else {
			shotCount = Random.Range (1, 3);
			animation.Play (startAnimation);
		}
		
	}

	/// <summary>
	/// Waits 2, 3 or 4 whole seconds before the next appearance.
	/// </summary>
	public void HideTimer(){
		int randNum;
		randNum = Random.Range (2, 5);
		Invoke ("GenerateCount", randNum);
	}

	public void ShootBullet(){
		barrelObj.audio.Play ();
		GameObject smokeObj = (GameObject)Instantiate (smoke, barrelObj.transform.position, barrelObj.transform.rotation);
		CalculateHitPoints ();
		CountShots ();
	}

	/// <summary>
	/// First half of a double volley; it deals damage but does not count, so a two-barrel volley
	/// costs one shot.
	/// </summary>
	public void ShootBulletDouble1(){
		barrelObj.audio.Play ();
		GameObject smokeObj = (GameObject)Instantiate (smoke, barrelObj.transform.position, barrelObj.transform.rotation);
		CalculateHitPoints ();
	}

	public void ShootBulletDouble2(){
		barrelObj2.audio.Play ();
		GameObject smokeObj = (GameObject)Instantiate (smoke, barrelObj2.transform.position, barrelObj.transform.rotation);
		CalculateHitPoints ();
		CountShotsDouble ();
	}

	public void CalculateHitPoints(){

		HitScript hs = hitHolder.GetComponent (typeof(HitScript)) as HitScript;
		hs.Shot (hitPercentage, bulletPower);

	}

	/// <summary>
	/// Example: with shotCount 3, three shots leave 2, 1, then 0, and the third switches to the
	/// hide clip instead of queuing another shoot.
	/// </summary>
	public void CountShots(){
		shotCount = shotCount - 1;

		if (shotCount < 1) {
			animation.CrossFade (hideAnimation, 0.01f);
			badGuyHiding = true;
		} else {
			ShootAgain();
		}
	}

	public void CountShotsDouble(){
		shotCount = shotCount - 1;

		if (shotCount < 1) {
			// Queued behind the current clip rather than cutting in, so the second barrel's shot
			// finishes first.
			animation.CrossFadeQueued(hideAnimation, 0.1f, QueueMode.CompleteOthers);
			badGuyHiding = true;
		} else {
			ShootAgain2();
		}
	}

	/// <summary>
	/// Ignored while hiding; otherwise plays the hit clip and resumes shooting one second later.
	/// </summary>
	public void Hit(){
		if (badGuyHiding == false) {
			animation.Play (hitAnimation);
			StartCoroutine (ResumeShooting ());
		}
	}

	IEnumerator ResumeShooting(){
		yield return new WaitForSeconds (1);
		animation.CrossFadeQueued (shootAnimation, 0.1f, QueueMode.CompleteOthers);
	}

	public void ShootAgain(){

		// Skipped while the hit clip plays, because ResumeShooting will queue the shoot clip
		// itself.
		if (animation.IsPlaying (hitAnimation) == false) {
			animation.CrossFadeQueued (shootAnimation, 0.01f, QueueMode.CompleteOthers);
		}
	}

	public void ShootAgain2(){
		animation.CrossFadeQueued (shootAnimation, 0.01f, QueueMode.CompleteOthers);
	}

	public void ShootFirst(){
		animation.CrossFade (shootAnimation, 0.01f);
	}

	public void UnhideBadGuy(){
		badGuyHiding = false;
	}

	public void HideBadGuy(){
		badGuyHiding = true;
	}

	public void AnimationStop(){
		animation.Stop ();
	}
}
