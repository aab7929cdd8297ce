/*
 * Every frame, turns this object to face the object tagged ArmHolder, which is found once at
 * Start.
 */
using UnityEngine;

public class RunnerLookAt : MonoBehaviour {

	public GameObject armsHolder;
	public Transform target;

	void Start () {
		armsHolder = GameObject.FindWithTag ("ArmHolder");
		target = armsHolder.transform;
	}

	void Update () {
		transform.LookAt (target);
	}


}
