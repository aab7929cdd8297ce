/*
 * Removes the collider component from l7House and leaves the object itself in place.
 */
using UnityEngine;

[System.Serializable]
public class ColliderSwitch : MonoBehaviour {
	public GameObject l7House;
	
	public virtual void Start (){}
	
	public virtual void DeleteColliderHouse07 (){
		Destroy(l7House.collider);
	} }
