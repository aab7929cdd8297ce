/*
 * Runs the countdowns for three special attacks. Each Start coroutine sets HitScript.special,
 * turns on one mode flag and displayTime, decrements count after each timed wait, then calls a
 * CameraHit method on mainCam. After each reset to size 730, Update shrinks the shared GUIStyle
 * font, so every number pops and then shrinks. OnGUI draws count centred on screen. Nothing in
 * this class clears HitScript.special.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpecialAttackTimer : MonoBehaviour{
	
	public bool displayTime;
	
	public GUIStyle timeStyle;

	public Camera mainCam;

	public bool slow;
	public bool dual;
	public bool side;
	
	public int timeWidth = 500;
	public int timeHeight = 500;
	
	public int count = 1;
	
	public virtual void Start() {
		count = 1;
		displayTime = false;
	}

	public virtual void Update() {
		if (displayTime){
			// In slow mode, the font shrinks by 1400 per second, so 730 reaches 0 in about 0.52
			// seconds, just past the 0.5 s wait.
			if(slow){
				var fontSize = timeStyle.fontSize;
				if (fontSize > 0){
					fontSize = (int)(fontSize - 1400 * Time.deltaTime);
					timeStyle.fontSize = fontSize;
				}
			}
			
			// Dual and side modes shrink the font by 70000 per second, which takes 730 to 0 within
			// about 0.01 seconds.
			if(dual){
				var dualFontSize = timeStyle.fontSize;
				if (dualFontSize > 0){
					dualFontSize = (int)(dualFontSize - 70000 * Time.deltaTime);
					timeStyle.fontSize = dualFontSize;
				}
			}
			
			if(side){
				var sideFontSize = timeStyle.fontSize;
				if (sideFontSize > 0){
					sideFontSize = (int)(sideFontSize - 70000 * Time.deltaTime);
					timeStyle.fontSize = sideFontSize;
				}
			}
		}
	}
	
	public virtual IEnumerator StartSlow() {
		HitScript.special = true;
		
		count = 5;
		
		slow = true;
		displayTime = true;
		
		// Five 0.5 s waits take count from 5 down to 0, resetting the font size after each step.
		for(var i = 0; i<5; i++){
			yield return new WaitForSeconds(0.5f);
			count--;
			timeStyle.fontSize = 730;
		}
		
		mainCam.GetComponent<CameraHit>().NormalAnimationSpeed();
		
		displayTime = false;
		slow = false;
		
		timeStyle.fontSize = 730;
	}
	
	public virtual IEnumerator StartDual() {
		HitScript.special = true;
		
		timeStyle.fontSize = 1730;
		
		count = 3;
		
		displayTime = true;
		dual = true;
		timeStyle.fontSize = 1730;
		
		for(var i = 0; i<3; i++){
			yield return new WaitForSeconds(0.01f);
			count--;
			timeStyle.fontSize = 730;
		}
		
		displayTime = false;
		dual = false;
		
		mainCam.GetComponent<CameraHit>().DualTimesUp();
		
		timeStyle.fontSize = 730;
	}
	
	public virtual IEnumerator StartSide() {
		HitScript.special = true;
		
		count = 5;
		
		side = true;
		displayTime = true;
		
		for(var i = 0; i<5; i++){
			// These waits use scaled time. After GunEvents sets the time scale to 0.01, each one
			// lasts about one real second.
			yield return new WaitForSeconds(0.01f);
			count--;
			timeStyle.fontSize = 730;
		}
		
		displayTime = false;
		side = false;
		
		mainCam.GetComponent<CameraHit>().SideTimesUp();
		
		timeStyle.fontSize = 730;
	}
	
	/// <summary>
	/// Sets the GUI colour to 30% opacity on every GUI pass, whether or not the count is shown.
	/// </summary>
	public virtual void OnGUI() {	
		var tempAlpha = 0.3f;
		Color guiColor = GUI.color;
		guiColor.a = tempAlpha;
		GUI.color = guiColor;
		
		if (displayTime)
       		GUI.Label(new Rect(Screen.width * 0.5f - (timeWidth * 0.5f), Screen.height * 0.5f - (timeHeight * 0.5f), timeWidth, timeHeight), count.ToString(), timeStyle);
	}
}
