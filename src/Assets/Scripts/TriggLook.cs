/*
 * Each frame, aims this object at the mouse cursor's world point, taken at the object's own camera
 * depth.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TriggLook : MonoBehaviour
{
	public virtual void  Update()
	{
		Vector3 mousePOS = Input.mousePosition;
		mousePOS.z = Camera.main.WorldToScreenPoint(transform.position).z;
		transform.LookAt(Camera.main.ScreenToWorldPoint(mousePOS));
	}
}
