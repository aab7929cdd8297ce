/*
 * Fires a ray along this object's forward axis every frame and, when castRay is set, resolves it
 * into one shot. It counts the shot in StatsMain and reuses pooled hole objects plus dust on Sign
 * and Barrel colliders, or dust alone on Ground. On body-part colliders it spawns blood, bumps the
 * matching StatsMain counter and passes the part name, gunStrength and ray direction to
 * OpponentAnimate on the hit object's root. Start fills the pool that Update cycles through, and
 * castRay is cleared after each shot so one request gives one shot.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ArmRay : MonoBehaviour{
	public static Vector3 hitObject;
	
	public Vector3 hitDirection;
	
	public GameObject enemy;
	public GameObject enemyRoot;
	
	public GameObject bullet;
	public GameObject sparks;
	public GameObject blood;
	public GameObject shotdust;
	
	public string hitName;
	
	/// <summary>
	/// Index into bulletArr of the next hole to move; Update advances it after each Sign or Barrel
	/// hit and wraps it from 24 back to 0.
	/// </summary>
	public int bListNum;
	public int gunStrength = 1;
	
	public Array bulletArr = new Array();
	
	public bool castRay;
	
	public virtual void Start() {
		// A negative speed makes SideToIdle run backwards whenever it plays on this object.
		animation["SideToIdle"].speed = -1;
		CreateBullets();
	}
	
	public virtual void Update() {
		
		RaycastHit hit = new RaycastHit();
		Ray ray = new Ray(transform.position, transform.forward);
	
		// The ray is recast every frame, whether or not a shot is pending. On a miss, hit keeps
		// its default value with a null collider, which the castRay branch checks. The debug line
		// is drawn only when something was hit.
		if (Physics.Raycast(ray.origin, ray.direction * 1000, out hit)) 
			Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow);
			
		if (castRay){
			// The shot is counted before the miss check, so shots that hit nothing still raise
			// tempShots.
			StatsMain.tempShots++;
			if (hit.collider == null){
				castRay = false;
				return;
			}
			enemy = hit.collider.gameObject;
			
			enemyRoot = enemy.transform.root.gameObject;
			
			
			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
			
			// The next pooled hole is fetched for every hit but is moved only for Sign and Barrel.
			GameObject hole = bulletArr[bListNum] as GameObject;
			
			if (hit.collider.CompareTag("Sign") || hit.collider.CompareTag("Barrel")){
				Instantiate(shotdust, hit.point, rotation); // dirt
				hole.transform.position = hit.point;
				hole.transform.rotation = rotation;
				hole.GetComponent<BholeRefresh>().FadeIn();
				// Worked example: after a hit with bListNum at 24, the next hit reuses entry 0.
				if (bListNum < 24)
					bListNum = bListNum + 1;
				else
					bListNum = 0;
			}	
			
			if (hit.collider.CompareTag("Ground")){
				Instantiate(shotdust, hit.point, rotation); // dirt
			}
			
			Vector3 spawnLocation = hit.point;
			hitDirection = ray.direction;
			
			// Each tag test is a separate if, so only the test matching the collider's single tag
			// runs. That test sets hitName before ShootEnemy reads it.
			if (hit.collider.CompareTag("Head")){
				spawnLocation = hit.point;
				hitName = "Head";
				Instantiate(blood, hit.point, transform.rotation);
				ShootEnemy();
				StatsMain.tempHeadShot++;
			}
			
			if (hit.collider.CompareTag("Spine")){
				hitName = "Spine";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempChestShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("ArmL")){
				hitName = "ArmL";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempArmShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("ArmR")){
				hitName = "ArmR";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempArmShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("ElbowR")){
				hitName = "ElbowR";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempArmShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("ElbowL")){
				hitName = "ElbowL";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempArmShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("Root")){
				hitName = "Root";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempStomachShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("LegR")){
				hitName = "LegR";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempLegShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("LegL")){
				hitName = "LegL";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempLegShot++;
				ShootEnemy();
			}
			
			// Foot colliders are reported to the enemy under the knee name on the same side.
			if (hit.collider.CompareTag("KneeL") || hit.collider.CompareTag("footL")){
				hitName = "KneeL";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempLegShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("KneeR") || hit.collider.CompareTag("footR")){
				hitName = "KneeR";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempLegShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("ShoulderR")){
				hitName = "ShoulderR";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempArmShot++;
				ShootEnemy();
			}
			
			if (hit.collider.CompareTag("Hips")){
				hitName = "Hips";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempStomachShot++;
				ShootEnemy();
			}
			
			// Belly hits are sent as "Hips" but are still counted as stomach shots.
			if (hit.collider.CompareTag("Belly")){
				hitName = "Hips";
				spawnLocation = hit.point;
				Instantiate(blood, hit.point, transform.rotation);
				StatsMain.tempStomachShot++;
				ShootEnemy();
			}
			
			castRay = false;
		} // end of castRay
	} // end of Update
	
	/// <summary>
	/// Instantiates 26 copies of the bullet prefab at this object's position and keeps them so
	/// Update can move them instead of creating new ones.
	/// </summary>
	public virtual void CreateBullets(){		
		for(var i = 0; i<26; i++){
			GameObject hole = (GameObject)Instantiate(bullet, transform.position, Quaternion.identity);
			bulletArr.Add(hole);
		}
	}
	
	/// <summary>
	/// Needs enemyRoot to carry an OpponentAnimate component, and uses the hitName and hitDirection
	/// that Update has just set.
	/// </summary>
	public virtual void ShootEnemy(){
		enemyRoot.GetComponent<OpponentAnimate>().Shot(hitName, gunStrength, hitDirection);
	}
}
