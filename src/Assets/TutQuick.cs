/*
 * Steps the quick-draw tutorial box through four text pages. Start shows only the first page and
 * clears section1. Section1 to Section4 are coroutines, none started here, that show the next
 * page, wait, then play an animation or set a shared static flag. Section2 sets fadeIn, which
 * makes Update raise the mouse icon's alpha until it reaches 1 and then set section2.
 */
using UnityEngine;
using System.Collections;

public class TutQuick : MonoBehaviour {

	public TextMesh infoText01;
	public TextMesh infoText02;
	public TextMesh infoText03;
	public TextMesh infoText04;

	public GameObject bulletsRight;
	public GameObject mouseIcon;

	public static bool section1;
	public static bool section2;
	public static bool section3;
	public static bool section4;

	public bool fadeIn;

	// Use this for initialization
	void Start () {
		infoText01.active = true;
		infoText02.active = false;
		infoText03.active = false;
		infoText04.active = false;
		section1 = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (fadeIn == true) {
			float alpha = mouseIcon.renderer.material.color.a;
			alpha += 0.6f * Time.deltaTime;
			Color newColor = mouseIcon.renderer.material.color;
			newColor.a = alpha;
			mouseIcon.renderer.material.color = newColor;

			// From alpha 0, at 0.6 per second, the icon is opaque after about 1.7 s; any overshoot
			// past 1 is clamped back to 1.
			if (alpha >= 1) {
					section2 = true;
					fadeIn = false;
					alpha = 1;
					Color newColor2 = mouseIcon.renderer.material.color;
					newColor2.a = alpha;
					mouseIcon.renderer.material.color = newColor2;
			}
		}
	}
	
	public IEnumerator Section1(){
		yield return new WaitForSeconds(1);
		bulletsRight.animation.Play ("BulletsScale");
		section1 = true;
	}

	public IEnumerator Section2(){
		infoText01.active = false;
		infoText02.active = true;
		yield return new WaitForSeconds(1);
		fadeIn = true;
		yield return new WaitForSeconds(1);
		mouseIcon.animation.Play ("MouseIcon");
	}

	public IEnumerator Section3(){
		infoText02.active = false;
		infoText03.active = true;
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(1);
		mouseIcon.animation.Play ("MouseTargets");
	}

	public IEnumerator Section4(){
		infoText03.active = false;
		infoText04.active = true;
		yield return new WaitForSeconds(1);
		section4 = true;
	}
}
