using UnityEngine;
using System.Collections;

[System.Serializable]
public class FadeInOut : MonoBehaviour
{
	private float fadeAlpha = 1f;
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
		int num = -4;
		Rect pixelInset;
		int num2;
		Rect pixelInset2;
		int num3;
		Rect pixelInset3;
		int num4;
		Rect pixelInset4;
		int num5;
		Color color;
		pixelInset = guiTexture.pixelInset;
		float x;
		pixelInset.x = x = (float)num;
		Rect pixelInset5;
		guiTexture.pixelInset = pixelInset5 = pixelInset;
		num2 = -4;
		pixelInset2 = guiTexture.pixelInset;
		float y;
		pixelInset2.y = y = (float)num2;
		Rect pixelInset6;
		guiTexture.pixelInset = pixelInset6 = pixelInset2;
		num3 = Screen.width + 6;
		pixelInset3 = guiTexture.pixelInset;
		float width;
		pixelInset3.width = width = (float)num3;
		Rect pixelInset7;
		guiTexture.pixelInset = pixelInset7 = pixelInset3;
		num4 = Screen.height + 6;
		pixelInset4 = guiTexture.pixelInset;
		float height;
		pixelInset4.height = height = (float)num4;
		Rect pixelInset8;
		guiTexture.pixelInset = pixelInset8 = pixelInset4;
		num5 = 1;
		color = guiTexture.color;
		float a;
		color.a = a = (float)num5;
		Color color2;
		guiTexture.color = color2 = color;
	}

	public virtual IEnumerator  FadeInScene()
	{
		if (!PlayerPrefs.HasKey("FirstPlay")) {
			PlayerPrefs.SetInt("FirstPlay", 1);
			pauseHolder.SetActive(true);
			PauseGUI.paused = true;
			Time.timeScale = 0f;
		}
		yield return new WaitForSeconds(1f);
		fadeInScene = true;
	}

	public virtual void  Start()
	{
		StartCoroutine(FadeInScene());
	}

	public virtual void  Update()
	{
		float a;
		Color color;
		float a2;
		Color color2;
		float a3;
		Color color3;
		if (fadeInScene) {
			if (!(fadeCurr <= fadeMax)) {
				fadeAlpha = fadeAlpha - 0.25f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				a = fadeAlpha;
				color = guiTexture.color;
				float x;
				color.a = x = a;
				Color color4;
				guiTexture.color = color4 = color;
			}
			else {
				fadeInScene = false;
				armHolder.GetComponent<ArmHolder>().PlayStartAnimation();
			}
		}
		if (fadeIn) {
			if (!(fadeCurr <= fadeMax)) {
				fadeAlpha = fadeAlpha - 0.5f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				a2 = fadeAlpha;
				color2 = guiTexture.color;
				float y;
				color2.a = y = a2;
				Color color5;
				guiTexture.color = color5 = color2;
			}
			else {
				fadeIn = false;
			}
		}
		if (fadeOut) {
			if (!(fadeCurr >= fadeMin)) {
				fadeAlpha = fadeAlpha + 0.25f * Time.deltaTime;
				fadeCurr = fadeAlpha;
				a3 = fadeAlpha;
				color3 = guiTexture.color;
				float z;
				color3.a = z = a3;
				Color color6;
				guiTexture.color = color6 = color3;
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

	public virtual void  Main()
	{
	}
}
