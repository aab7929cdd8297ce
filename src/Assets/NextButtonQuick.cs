/*
 * Each click checks the TutQuick section flags in order, clears each set flag and starts the
 * matching next-section coroutine on this button, or plays InfoBoxOut after section four; the
 * click sound always plays.
 */
using UnityEngine;

public class NextButtonQuick : MonoBehaviour {

	public GameObject quickHolder;
	
	void OnMouseDown(){
		
		bool truth = true;
		
		if (TutQuick.section1 == truth) {
			TutQuick.section1 = false;
			TutQuick tq = quickHolder.GetComponent(typeof(TutQuick)) as TutQuick;
			StartCoroutine (tq.Section2());
		}
		
		if (TutQuick.section2 == truth) {
			TutQuick.section2 = false;
			TutQuick tq = quickHolder.GetComponent(typeof(TutQuick)) as TutQuick;
			StartCoroutine (tq.Section3());
		}

		if (TutQuick.section3 == truth) {
			TutQuick.section3 = false;
			TutQuick tq = quickHolder.GetComponent(typeof(TutQuick)) as TutQuick;
			StartCoroutine (tq.Section4());
		}
		
		if (TutQuick.section4 == truth) {
			TutQuick.section4 = false;
			quickHolder.animation.Play("InfoBoxOut");
		}
		
		audio.Play ();
	}
}
