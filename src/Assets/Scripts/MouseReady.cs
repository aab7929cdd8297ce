/*
 * Prints a console message when the mouse enters or leaves this object's collider.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MouseReady : MonoBehaviour
{
	public int textX = 50;
	public int textY = 50;
	public int textW = 50;
	
	public virtual void  Update()
	{
	}

	public virtual void  OnMouseEnter()
	{
		print("ready");
	}

	public virtual void  OnMouseExit()
	{
		print("Shoot");
	}
}
