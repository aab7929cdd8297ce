using System;
using UnityEngine;

[System.Serializable]
public class TriggLook : MonoBehaviour
{
	public virtual void  Update()
	{
		transform.LookAt(Input.mousePosition);
	}

	public virtual void  Main()
	{
	}
}
