/*
 * Plays the dual-icon and target pop-in animations, each with this object's sound; revealing the
 * second target sets TutDuals.section3, which lets NextButton close the info box.
 */
using UnityEngine;

public class ArrowDual : MonoBehaviour {

	public GameObject dualIcon;
	public GameObject target01;
	public GameObject target02;

	// Use this for initialization
	void Start () {
	
	}
	
	public void PlayIconDual(){
		dualIcon.animation.Play ("IconScale");
		audio.Play();
	}

	public void PlayTarget01(){
		target01.SetActive (true);
		target01.animation.Play ("TargetScale");
		audio.Play();
	}

	public void PlayTarget02(){
		TutDuals.section3 = true;
		target02.SetActive (true);
		target02.animation.Play ("TargetScale");
		audio.Play();
	}
}
