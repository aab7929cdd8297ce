using UnityEngine;

[System.Serializable]
public class ColliderSwitch : MonoBehaviour {
	public GameObject l7House;
	
	public virtual void Start (){} }
