/*
 * Turns this object each frame to face the point under the mouse, projected at the object's own
 * depth from the main camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HoverTrigg : MonoBehaviour
{
	public Vector3 mousePOS;
	public GameObject particle;
	
	public virtual void  Update()
	{
		mousePOS = Input.mousePosition;
		mousePOS.z = Camera.main.WorldToScreenPoint(transform.position).z;
		transform.LookAt(Camera.main.ScreenToWorldPoint(mousePOS));
	}
}
