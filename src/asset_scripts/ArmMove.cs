/*
 * Holds references for aiming the arm, and in Awake sets hitSpot to the home transform's position.
 */
using UnityEngine;

[System.Serializable]
public class ArmMove : MonoBehaviour {
	public Transform gpStartNorm;
	public Transform gpHome;

    public GameObject ShoulderMainLook;

	public GameObject ShoulderLook;

	public Vector3 hitSpot;

	public virtual void Awake (){
		hitSpot = gpHome.transform.position;
	}

	public virtual void Start (){} public virtual void Update () {} }
