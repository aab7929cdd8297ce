/*
 * A runner enemy's shot: plays the barrel sound, spawns smoke at the muzzle and hands a hit roll
 * to the HitScript on the HitPic object.
 */
using UnityEngine;

public class OpponentShootRunner : MonoBehaviour {

	public GameObject   smoke;
	public GameObject   barrelObj;
	public GameObject   assetHolder;
	public GameObject   hitHolder;
	public string       tagName;

	void Start(){
		hitHolder = GameObject.FindWithTag ("HitPic");
		assetHolder = GameObject.FindWithTag ("AssetHolder");
	}

	public void ShootBullet(){
		barrelObj.audio.Play ();
		GameObject smokeObj = (GameObject)Instantiate (smoke, barrelObj.transform.position, barrelObj.transform.rotation);
		CalculateHitPoints ();
	}

	public void CalculateHitPoints(){
		HitScript hs = hitHolder.GetComponent (typeof(HitScript)) as HitScript;
		// Fixed hit chance 85 and power 5, unlike OpponentShoot's per-name table.
		hs.Shot (85, 5);
	}
}
