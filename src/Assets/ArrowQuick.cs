/*
 * Plays the quick-icon animation and five target pop-in animations, each with this object's sound,
 * so the targets appear one at a time; only the fifth sets TutQuick.section3, which
 * NextButtonQuick reads to start the tutorial's fourth section.
 */
using UnityEngine;

public class ArrowQuick : MonoBehaviour {

	public GameObject quickIcon;
	public GameObject target01;
	public GameObject target02;
	public GameObject target03;
	public GameObject target04;
	public GameObject target05;

	// Use this for initialization
	void Start () {
	
	}
	
	public void PlayIconDual(){
		quickIcon.animation.Play ("IconScale");
		audio.Play();
	}

	public void PlayTarget01(){
		target01.SetActive (true);
		target01.animation.Play ("TargetScale");
		audio.Play();
	}

	public void PlayTarget02(){
		target02.SetActive (true);
		target02.animation.Play ("TargetScale");
		audio.Play();
	}

	public void PlayTarget03(){
		target03.SetActive (true);
		target03.animation.Play ("TargetScale");
		audio.Play();
	}
	
	public void PlayTarget04(){
		target04.SetActive (true);
		target04.animation.Play ("TargetScale");
		audio.Play();
	}

	public void PlayTarget05(){
		// Reaching the last target is what unlocks the Next button's following step.
		TutQuick.section3 = true;
		target05.SetActive (true);
		target05.animation.Play ("TargetScale");
		audio.Play();
	}
}
