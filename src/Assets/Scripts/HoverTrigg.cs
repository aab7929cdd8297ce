using System;
using UnityEngine;

[System.Serializable]
public class HoverTrigg : MonoBehaviour
{
	public Vector3 mousePOS;
	public GameObject particle;
	
	public virtual void  Update()
	{
		transform.LookAt(Input.mousePosition);
	}

	public virtual void  Main()
	{
	}
}
