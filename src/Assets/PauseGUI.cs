/*
 * Return resumes play: hides this object, clears paused and restores time scale 1.
 */
using UnityEngine;

public class PauseGUI : MonoBehaviour {

	public GUIStyle clearStyle;

	public static bool paused;

	void Update(){
		
		if (Input.GetKeyDown (KeyCode.Return)) {
			gameObject.SetActive(false);
			paused = false;
			Time.timeScale = 1;
		}
		
	}
}
