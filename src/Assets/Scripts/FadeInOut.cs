/*
 * Fades a full-screen GUITexture overlay. Awake stretches it from 4 pixels past the left and
 * bottom edges to 2 past the right and top, and makes it opaque. Start waits one second, then
 * lowers the alpha at 0.25 per second to 0 and asks ArmHolder to play its start animation. On a
 * first launch, marked by a missing FirstPlay preference, it also opens the pause holder and
 * freezes time. FadeIn and FadeOut set flags that Update turns into steps of 0.5 and 0.25 per
 * second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FadeInOut : MonoBehaviour
{
	private float fadeAlpha = 1f;
	/// <summary>
	/// fadeMin 1 is the opaque limit that the fade-out climbs to, and fadeMax 0 is the clear limit
	/// the fade-ins fall to. At 0.25 per second, the full scene fade takes 4 seconds.
	/// </summary>
	private float fadeMin = 1f;
	private float fadeMax;
	private float fadeCurr = 1f;
	public GameObject armHolder;
	public GameObject pauseHolder;
	public bool fadeIn;
	public bool fadeInScene;
	public bool fadeOut;
	
	public virtual void  Awake()
	{
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = -4;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.y = -4;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.width = Screen.width + 6;
		guiTexture.pixelInset = pixelInset;
		pixelInset = guiTexture.pixelInset;
		pixelInset.height = Screen.height + 6;
		guiTexture.pixelInset = pixelInset;
		Color color = guiTexture.color;
		color.a = 1;
		guiTexture.color = color;
	}

	public virtual IEnumerator  FadeInScene()
	{
		if (!PlayerPrefs.HasKey("FirstPlay")) {
			PlayerPrefs.SetInt("FirstPlay", 1);
			pauseHolder.SetActive(true);
			PauseGUI.paused = true;
			Time.timeScale = 0f;
		}
		// Uses scaled time, so on a first launch the fade does not begin until time resumes.
		yield return new WaitForSeconds(1f);
		fadeInScene = true;
	}

	public virtual void  Start()
	{
		StartCoroutine(FadeInScene());
	}

	public virtual void  Update()
	{
		Color color;
		if (fadeInScene) {
			if (fadeCurr > fadeMax) {
				fadeAlpha = fadeAlpha - 0.25f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				color = guiTexture.color;
				color.a = fadeAlpha;
				guiTexture.color = color;
			}
			else {
				fadeInScene = false;
				armHolder.GetComponent<ArmHolder>().PlayStartAnimation();
			}
		}
		if (fadeIn) {
			if (fadeCurr > fadeMax) {
				fadeAlpha = fadeAlpha - 0.5f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				color = guiTexture.color;
				color.a = fadeAlpha;
				guiTexture.color = color;
			}
			else {
				fadeIn = false;
			}
		}
		if (fadeOut) {
			if (fadeCurr < fadeMin) {
				fadeAlpha = fadeAlpha + 0.25f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				color = guiTexture.color;
				color.a = fadeAlpha;
				guiTexture.color = color;
			}
			else {
				fadeOut = false;
			}
		}
	}

	public virtual void  FadeIn()
	{
		fadeIn = true;
	}

	public virtual void  FadeOut()
	{
		fadeOut = true;
	}
}
