/*
 * When FadeIn is called, this fades the hole's material alpha from 1 to 0. SendHome then moves
 * this object to a fixed position and restores full opacity and the fade values so the object can
 * be reused.
 */
using UnityEngine;
using System;

[Serializable]
public class BholeRefresh : MonoBehaviour
{
	public GameObject hole;

	private float fadeAlpha = 1;

	private float fadeMin = 1;

	private float fadeMax;

	private float fadeCurr = 1;

	public bool fadeIn;

	public Vector3 bHolePOS;

	public virtual void Awake()
	{
		bHolePOS = new Vector3(-0.1f, 0.5f, -10.9f);
	}

	public virtual void Update()
	{
		if (fadeIn)
		{
			if (fadeCurr > fadeMax)
			{
				// At 0.055 per second, a full fade from 1 to 0 takes about 18 seconds.
				fadeAlpha -= 0.055f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				Color color = hole.renderer.material.color;
				color.a = fadeAlpha;
				hole.renderer.material.color = color;
			}
			else
			{
				fadeIn = false;
				SendHome();
			}
		}
	}

	public virtual void FadeIn()
	{
		fadeIn = true;
	}

	public virtual void SendHome()
	{
		gameObject.transform.position = bHolePOS;
		Color color = hole.renderer.material.color;
		color.a = 1;
		hole.renderer.material.color = color;
		fadeAlpha = 1;
		fadeMin = 1;
		fadeMax = 0;
		fadeCurr = 1;
	}
}
