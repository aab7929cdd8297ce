/*
 * Shows "You Died!" near the middle of the screen and loads the GSMainMenu scene two seconds after
 * this object starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeadScript : MonoBehaviour{
	
	public virtual void Start() {
		StartCoroutine(GoToMenu());
	}
	
	public virtual void OnGUI() {
		GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.5f, 300, 40), "You Died!");
	}
	
	public virtual IEnumerator GoToMenu() {
		yield return new WaitForSeconds(2);
		Application.LoadLevel("GSMainMenu");
	}
}
