/*
 * Fades the icon in and then starts the logo shot animation. Later it starts the menu music and
 * loads the StartMenu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Logo : MonoBehaviour {
	public GameObject icon;
	public GameObject logoHolder;
	public GameObject mainMenuMusicHolder;
	public bool fadeIn;
	public float fadeNum;
	public virtual void Start () {
		fadeNum = 0;
		fadeIn = true;
	}
	
	public virtual void Update (){
		if(fadeIn) {
			// Alpha rises by 0.8 per second, so starting from 0 it reaches 1 after about 1.25 s.
			// It is then clamped to 1 and fadeIn is cleared, so the shot coroutine starts only
			// once.
			fadeNum += 0.8f * Time.deltaTime;
			Color iconColor = icon.renderer.material.color;
			iconColor.a = fadeNum;
			icon.renderer.material.color = iconColor;
			if(fadeNum >= 1) {
				fadeIn = false;
				fadeNum = 1;
				StartCoroutine(PlayShotAnimation());
			}
		}
	}

	public virtual IEnumerator PlayShotAnimation (){
		yield return new WaitForSeconds (0.6f);
		((LogoAnimate)logoHolder.GetComponent(typeof(LogoAnimate))).StartAnimation();
	}
	
	public virtual IEnumerator PauseFade (){
		yield return new WaitForSeconds (1);
		fadeIn = false;
		fadeNum = 1;
	}
	
	public virtual IEnumerator LoadMain (){
		// START BACKGROUND MUSIC / AUDIO
		AssetHolder.mainMenuMusic = true;
		mainMenuMusicHolder = GameObject.FindWithTag("MenuMusicHolder");
		((MainMenuMusic)mainMenuMusicHolder.GetComponent(typeof(MainMenuMusic))).StartMusic();
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel("StartMenu");
	}
	
}
