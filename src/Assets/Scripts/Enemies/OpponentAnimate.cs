/*
 * Drives one enemy's life cycle: it walks runners forward, sets health and kill reward from the
 * spawned object's name, and turns each hit into damage, a score value and, on death, a physics
 * ragdoll. Awake reads the tag and name. Start then looks up the shared camera and enemy-holder
 * objects, puts the limb bodies under animation control and picks stats, so Awake's cached name
 * must already be set. Shot is the entry point for hits. On a kill it frees the limb bodies,
 * pushes the struck one, tells the enemy holder about the spawn point, shows points at the head
 * and schedules the whole enemy for removal.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OpponentAnimate : MonoBehaviour
{
	/// <summary>
	/// Carries the Animation component, and its name and tag decide stats and movement; each limb
	/// field below is expected to have a Rigidbody.
	/// </summary>
	public GameObject MainMOFO;
	public GameObject armL;
	public GameObject elbowL;
	public GameObject legL;
	public GameObject kneeL;
	public GameObject footL;
	public GameObject armR;
	public GameObject elbowR;
	public GameObject legR;
	public GameObject kneeR;
	public GameObject footR;
	public GameObject spine;
	public GameObject head;
	public GameObject root;
	/// <summary>
	/// Optional: ResetRagdoll checks it before touching its Rigidbody, while the limbs are used
	/// without a check.
	/// </summary>
	public GameObject gun;
	public GameObject shooterHolder;
	public GameObject enemyHitCam;
	public GameObject mainCam;
	public Camera mainCamera;
	public GameObject enemyHolder;
	public GameObject pointCam;
	private float eDrawSpeed = 1;
	private float vSliderValue = 1.0f;
	public int testX = 10;
	public int testY = 10;
	public int testW = 10;
	public int testH = 10;
	/// <summary>
	/// GetHealthPoints overwrites this only for the listed clone names; Shot lowers it, and death
	/// happens at zero or below.
	/// </summary>
	public int healthPoints = 5;
	public int timesShot;
	/// <summary>
	/// Score for the latest hit: 25, 10 or 5 by body zone, plus 25 when the killing shot was also
	/// the first shot.
	/// </summary>
	public int hitPoints;
	public int killPoints;
	public bool dead;
	public bool run;
	/// <summary>
	/// Set through SetSpawnName and passed to RefillSpawnArray when the enemy dies.
	/// </summary>
	public string spawnPoint;
	public string guyName;
	public GUIStyle testStyle;
	public AnimationClip DrawClip;
	/// <summary>
	/// Only an object tagged exactly "Runner" moves in Update; the name is cached here so Start can
	/// look up stats.
	/// </summary>
	public void Awake () {
		run = false;
		if(MainMOFO.tag == "Runner"){run = true;}
		guyName = MainMOFO.name;
		}
	/// <summary>
	/// Needs scene objects tagged MainCamera, PointCamera and EnemyHolder; Shot's kill path calls
	/// into the last two.
	/// </summary>
	public void Start () {
		mainCam = GameObject.FindWithTag("MainCamera");
		pointCam = GameObject.FindWithTag("PointCamera");
		enemyHolder = GameObject.FindWithTag("EnemyHolder");
		ResetRagdoll();
		GetHealthPoints(guyName);
	}
	/// <summary>
	/// Compares instance names, which carry the "(Clone)" suffix Unity adds to instantiated
	/// prefabs; an unlisted name keeps its inspector values. For example, BadGuy02(Clone) gets 30
	/// health and a 10-point kill reward.
	/// </summary>
	public void GetHealthPoints(string badGuyName)
	{
				if(badGuyName == "NewBadGuy(Clone)")
				{
						healthPoints = 15;
						killPoints = 5;
				}
				if(badGuyName == "BadGuyRunner(Clone)")
				{
						healthPoints = 15;
						killPoints = 5;
				}
				if(badGuyName == "BadGuy02(Clone)")
				{
						healthPoints = 30;
						killPoints = 10;
				}
				if(badGuyName == "BadGuy03(Clone)")
				{
						healthPoints = 45;
						killPoints = 15;
				}
				if(badGuyName == "BadGuyShotGun(Clone)")
				{
						healthPoints = 50;
						killPoints = 25;
				}
				if(badGuyName == "BadGuyMexican(Clone)")
				{
						healthPoints = 50;
						killPoints = 20;
				}
	}
	/// <summary>
	/// Moves along the object's own forward axis at 0.5 units per second, independent of frame rate
	/// through deltaTime, until Shot clears run.
	/// </summary>
	public void Update ()
	{
	if(run == true)
		transform.Translate(Vector3.forward * Time.deltaTime * 0.5f);
	}

	public void SetSpawnName(string spawnName){
		spawnPoint = spawnName;
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so with a lowered timeScale the real wait is longer than
	/// one second; afterwards normal speed returns and the view switches from the hit camera back
	/// to the main camera.
	/// </summary>
	public IEnumerator SlowTime()
	{
	  yield return new WaitForSeconds(1); 
	  Time.timeScale = 1;
	  enemyHitCam.active = false;
	  mainCam.active = true;
	}
	/// <summary>
	/// Kinematic, gravity-free bodies ignore forces and stay where the animation puts them; Shot's
	/// kill path sets the opposite flags.
	/// </summary>
	public void ResetRagdoll()
	{
		root.rigidbody.isKinematic = true;
		armL.rigidbody.isKinematic = true;
		armR.rigidbody.isKinematic = true;
		legL.rigidbody.isKinematic = true;
		legR.rigidbody.isKinematic = true;
		kneeL.rigidbody.isKinematic = true;
		kneeR.rigidbody.isKinematic = true;
		elbowL.rigidbody.isKinematic = true;
		elbowR.rigidbody.isKinematic = true;
		spine.rigidbody.isKinematic = true;
		head.rigidbody.isKinematic = true;
		if(gun)
		gun.rigidbody.isKinematic = true;
		
		root.rigidbody.useGravity = false;
		elbowL.rigidbody.useGravity = false;
		elbowR.rigidbody.useGravity = false;
		armL.rigidbody.useGravity = false;
		armR.rigidbody.useGravity = false;
		legL.rigidbody.useGravity = false;
		legR.rigidbody.useGravity = false;
		kneeL.rigidbody.useGravity = false;
		kneeR.rigidbody.useGravity = false;
		spine.rigidbody.useGravity = false;
		head.rigidbody.useGravity = false;
		if(gun)
		gun.rigidbody.useGravity = false;
		MainMOFO.animation.enabled = true;
	}
	/// <summary>
	/// hitName names the struck part; names outside the lists deal zero damage and leave hitPoints
	/// unchanged. Head or Heart always deals 50, and every other listed part deals 15 times
	/// shotStrength, so a strength-2 arm hit deals 30.
	/// </summary>
	public void Shot (string hitName, int shotStrength, Vector3 hitDirection)
	{
		int damage = 0;
		// Counted before the dead check, so shots at a corpse still raise it.
		timesShot ++;
		if(hitName == "Head" || hitName == "Heart")//TOP
			damage = 50;
		if(hitName == "Spine" || hitName == "Belly" || hitName == "Root")//MIDDLE
			damage = 15 * shotStrength;
		if(hitName == "Hips")//MIDDLE
			damage = 15 * shotStrength;
		if(hitName == "ArmL" || hitName == "ArmR" || hitName == "ElbowL" || hitName == "ElbowR" || hitName == "LegR" || hitName == "LegL" || hitName == "KneeL"  || hitName == "footL"  || hitName == "KneeR" || hitName == "footR")//BOTTOM
			damage = 15 * shotStrength;
		
		if(!dead){
			healthPoints -= damage;
			if(hitName == "Head" || hitName == "Heart")//TOP
				hitPoints = 25;
			if(hitName == "Root" || hitName == "Spine" || hitName == "Belly" || hitName == "Hips")//MIDDLE
				hitPoints = 10;
			if(hitName == "ArmL" || hitName == "ArmR" || hitName == "ElbowL" || hitName == "ElbowR" || hitName == "LegR" || hitName == "LegL" || hitName == "KneeL" || hitName == "footL" || hitName == "KneeR" || hitName == "footR")//BOTTOM
				hitPoints = 5;
			// Example: a BadGuy02 with 30 health shot once in the head drops to -20 and dies; it
			// scores 25 + 25 = 50 because timesShot is 1, and killPoints doubles from 10 to 20.
			if(healthPoints <= 0)
				{
					dead = true;
					run = false;
					if(timesShot < 2)
						hitPoints += 25;
					// Animation is turned off before the bodies leave kinematic mode so it no
					// longer sets the limb poses once physics takes over.
					MainMOFO.animation.enabled = false;
					
					root.rigidbody.isKinematic = false;
					armL.rigidbody.isKinematic = false;
					armR.rigidbody.isKinematic = false;
					legL.rigidbody.isKinematic = false;
					legR.rigidbody.isKinematic = false;
					kneeL.rigidbody.isKinematic = false;
					kneeR.rigidbody.isKinematic = false;
					elbowL.rigidbody.isKinematic = false;
					elbowR.rigidbody.isKinematic = false;
					spine.rigidbody.isKinematic = false;
					head.rigidbody.isKinematic = false;
					
					root.rigidbody.useGravity = true;
					elbowL.rigidbody.useGravity = true;
					elbowR.rigidbody.useGravity = true;
					armL.rigidbody.useGravity = true;
					armR.rigidbody.useGravity = true;
					legL.rigidbody.useGravity = true;
					legR.rigidbody.useGravity = true;
					kneeL.rigidbody.useGravity = true;
					kneeR.rigidbody.useGravity = true;
					spine.rigidbody.useGravity = true;
					head.rigidbody.useGravity = true;
					
					// Each branch pushes the body matching the hit along hitDirection scaled by
					// 100 per strength unit and adds an upward impulse: 80 per unit for the head,
					// 40 for the rest. Foot hits push the knee, and Heart, Spine and Belly all
					// push the spine.
					if(hitName == "Head"){
						// Head kills pay double the per-type reward set by GetHealthPoints.
						killPoints *= 2;
						head.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						head.rigidbody.AddForce(0,80 * shotStrength,0, ForceMode.Impulse);
						}
					if(hitName == "Heart"){
						spine.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						spine.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);
						}
					if(hitName == "Spine"){
						spine.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						spine.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);
						}
					if(hitName == "Belly"){
						spine.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						spine.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}	
					if(hitName == "Root"){
						root.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						root.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);
						}	
					if(hitName == "ArmL"){
						armL.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						armL.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);
						}
					if(hitName == "ArmR"){
						armR.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						armR.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "ElbowL"){
						elbowL.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						elbowL.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "ElbowR"){
						elbowR.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						elbowR.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "LegR"){
						legR.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						legR.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "LegL"){
						legL.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						legL.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "KneeL" || hitName == "footL"){
						kneeL.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						kneeL.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "KneeR" || hitName == "footR"){
						kneeR.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						kneeR.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					if(hitName == "Hips"){
						root.rigidbody.AddForce(hitDirection * (100 * shotStrength), ForceMode.Impulse);
						root.rigidbody.AddForce(0, 40 * shotStrength, 0, ForceMode.Impulse);	
						}
					// Both calls use objects found in Start; the points appear at the head's
					// position after the impulse was applied.
					enemyHolder.GetComponent<MainEnemyHolder>().RefillSpawnArray(spawnPoint);
					pointCam.GetComponent<pointScript>().PointPOS(head.transform.position, killPoints);
					KillEnemy();
				}
				else
				{
				// A non-lethal hit calls OpponentShoot.Hit, except on the runner clone, which
				// returns first.
				if(MainMOFO.name == "BadGuyRunner(Clone)")
					return;
				MainMOFO.GetComponent<OpponentShoot>().Hit();
				}
		}
	}
	/// <summary>
	/// Keeps the ragdoll in the scene for three seconds, then destroys shooterHolder and its
	/// children.
	/// </summary>
	public void KillEnemy()
	{
		Destroy(shooterHolder, 3);
	}
	
}
