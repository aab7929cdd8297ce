/*
 * Each click advances the dual tutorial by whichever static TutDuals section flag is set, clearing
 * that flag first so a repeat click cannot restart the same step, then plays the click sound.
 */
using UnityEngine;

public class NextButton : MonoBehaviour {

	public GameObject dualHolder;

	void OnMouseDown(){

		bool truth = true;

		if (TutDuals.section1 == truth) {
			TutDuals.section1 = false;
			TutDuals td = dualHolder.GetComponent(typeof(TutDuals)) as TutDuals;
			StartCoroutine (td.Section2());
		}

		if (TutDuals.section2 == truth) {
			TutDuals.section2 = false;
			TutDuals td = dualHolder.GetComponent(typeof(TutDuals)) as TutDuals;
			StartCoroutine (td.Section3());
		}

		if (TutDuals.section3 == truth) {
			TutDuals.section3 = false;
			dualHolder.animation.Play("InfoBoxOut");
		}

		audio.Play ();
	}

}
