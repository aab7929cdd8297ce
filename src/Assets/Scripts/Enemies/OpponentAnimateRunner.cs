/*
 * Runner enemy variant with the same flow as the plain ragdoll enemy: it walks forward until dead
 * and releases every limb to physics on each hit. Shot applies fixed per-zone damage and score,
 * and on death reports shooterHolder's tag to the enemy holder and schedules removal. Unlike that
 * variant, Start also finds the main camera, and Shot also handles Belly and Hips.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class OpponentAnimateRunner : MonoBehaviour
{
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
	public GameObject shooterHolder;
	public GameObject enemyHitCam;
	public GameObject mainCam;
	public GameObject enemyHolder;
	private float eDrawSpeed = 1;
	private float vSliderValue = 1.0f;
	public int testX = 10;
	public int testY = 10;
	public int testW = 10;
	public int testH = 10;
	public int healthPoints = 5;
	public int timesShot;
	public int hitPoints;
	public bool dead;
	public GUIStyle testStyle;
	public AnimationClip DrawClip;
	/// <summary>
	/// Finding MainCamera gives SlowTime a camera to restore; enemyHitCam still has to be assigned
	/// in the inspector.
	/// </summary>
	public void Start () {
		mainCam = GameObject.FindWithTag("MainCamera");
		enemyHolder = GameObject.FindWithTag("EnemyHolder");
		ResetRagdoll();
	}
	public void OnGUI()
	{
	}
	/// <summary>
	/// Moves forward in local space at 0.5 units per second until Shot sets dead.
	/// </summary>
	public void Update ()
	{
	if(!dead)
		transform.Translate(Vector3.forward * Time.deltaTime * 0.5f);
	}
	public IEnumerator SlowTime()
	{
	  yield return new WaitForSeconds(1); 
	  Time.timeScale = 1;
	  enemyHitCam.SetActive(false);
	  mainCam.SetActive(true);
	}
	/// <summary>
	/// Kinematic, gravity-free bodies follow the animation; Shot sets both flags the other way.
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
		MainMOFO.animation.enabled = true;
	}
	public void Birth()
	{
	}
	public void Draw()
	{
	}
	public void DrawSpeed( float animSpeed )
	{
	}
	/// <summary>
	/// Limbs are released to physics on every call, before the dead check, so a corpse can still be
	/// pushed by later hits.
	/// </summary>
	public void Shot (string hitName)
	{
		int damage = 0;
		timesShot ++;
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
					
		// Impulses are fixed world-axis vectors, not tied to where the shot came from; foot names
		// match no branch and deal no damage.
		if(hitName == "Head"){
			damage = 50;
			head.rigidbody.AddForce(0,180,100, ForceMode.Impulse);}
		if(hitName == "Heart"){
			damage = 50;
			spine.rigidbody.AddForce(0,0,10, ForceMode.Impulse);}
		if(hitName == "Spine"){
			damage = 15;
			spine.rigidbody.AddForce(0,0,10, ForceMode.Impulse);}
		if(hitName == "Belly"){
			damage = 15;
			spine.rigidbody.AddForce(0,0,10, ForceMode.Impulse);}
		if(hitName == "Root"){
			damage = 15;
			root.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "ArmL"){
			damage = 5;
			armL.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "ArmR"){
			damage = 5;
			armR.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "ElbowL"){
			damage = 5;
			elbowL.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "ElbowR"){
			damage = 5;
			elbowR.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "LegR"){
			damage = 5;
			legR.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "LegL"){
			damage = 5;
			legL.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "KneeL"){
			damage = 5;
			kneeL.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		if(hitName == "KneeR"){
			damage = 5;
			kneeR.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		// Hips deals 10 damage, between limb and torso values, and scores as a middle hit.
		if(hitName == "Hips"){
			damage = 10;
			root.rigidbody.AddForce(0,90,40, ForceMode.Impulse);}
		
		if(!dead){
			// Example: health 5 and a Hips hit of 10 gives -5 and death, scoring 10 + 25 = 35 if
			// it was the first shot.
			healthPoints -= damage;
			if(hitName == "Head" || hitName == "Heart")
				hitPoints = 25;
			if(hitName == "Root" || hitName == "Spine" || hitName == "Belly" || hitName == "Hips")
				hitPoints = 10;
			if(hitName == "ArmL" || hitName == "ArmR" || hitName == "ElbowL" || hitName == "ElbowR" || hitName == "LegR" || hitName == "LegL" || hitName == "KneeL" || hitName == "KneeR")
				hitPoints = 5;
			
			if(healthPoints <= 0)
				{
					dead = true;
					if(timesShot < 2)
						hitPoints += 25;
					// Reports shooterHolder's tag as the key for the enemy holder's spawn list.
					enemyHolder.GetComponent<MainEnemyHolder>().RefillSpawnArray(shooterHolder.tag);
					KillEnemy();
				}
		}
	}
	/// <summary>
	/// Removal waits three seconds, then takes shooterHolder and all its children.
	/// </summary>
	public void KillEnemy()
	{
		Destroy(shooterHolder, 3);
	}	
}
