/*
 * Holds references for looking and for the gun arm; LookRot takes a hit point but has an empty
 * body.
 */
using UnityEngine;

[System.Serializable]
public class ShotRot : MonoBehaviour {
	public GameObject looker;
	public GameObject GunArm;
	
	// look rot
	public virtual void LookRot (Vector3 hitSpot ){} }
