/*
 * Runs the title screen: after a one-second delay it animates in either the New button alone or
 * Continue followed by New, and it starts the menu music. Update raycasts from the mouse, and a
 * Fire1 press over a tagged button plays the click sound, then continues or starts a new game.
 * Both paths load "GSMainMenu", but NewGame first resets saved progress through
 * AssetHolder.CreatePlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class PlayButtons : MonoBehaviour {

	public GameObject mainMenuMusicHolder;
	
	public GameObject assetHolder;
	
	public GameObject newButton;
	public GameObject continueButton;
	
	public GameObject buttonClick;
	
	public int prefNum;
	
	public bool noGames;
	
	// Use this for initialization
	public void Start (){
		// Needs an object tagged AssetHolder in the scene; NewGame calls CreatePlayerPrefs on its
		// component.
		assetHolder = GameObject.FindWithTag("AssetHolder");
		prefNum = PlayerPrefs.GetInt("pPrefs");
		// GetInt returns 0 both for the value CreatePlayerPrefs stores and for a missing key, so
		// either case shows only the New button.
		if(prefNum==0){
			noGames= true;
		}
		else{
			noGames = false;
		}
		StartCoroutine(PlayButtonsStart());
	
		AssetHolder.mainMenuMusic = true;
		mainMenuMusicHolder = GameObject.FindWithTag("MenuMusicHolder");
		(mainMenuMusicHolder.GetComponent(typeof(MainMenuMusic)) as MainMenuMusic).StartMusic();

	}
	
	// Update is called once per frame
	public void Update (){
			RaycastHit hit;
			Ray ray = this.camera.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray.origin, ray.direction*1000, out hit)){
					Debug.DrawRay(ray.origin, ray.direction*1000, Color.yellow);
			}
			if(Input.GetButtonDown("Fire1")&&hit.collider!=null&&hit.collider.tag=="ButtonContinue"){
				buttonClick.audio.Play();
				ContinueGame();
				
				
			}
			if(Input.GetButtonDown("Fire1")&&hit.collider!=null&&hit.collider.tag=="ButtonNew"){
				buttonClick.audio.Play();
				NewGame();
			}
	}
	
	public IEnumerator PlayButtonsStart (){
		yield return new WaitForSeconds(1);
		if(noGames){
			newButton.animation.Play("LoadNewIn");
			
		}
		else{
			continueButton.animation.Play("LoadContinueIn");
			// Staggers the two buttons by 0.15 seconds.
			yield return new WaitForSeconds(0.15f);
			newButton.animation.Play("LoadNewIn");
		}
	}
	
	public void  ContinueGame (){
		Application.LoadLevel("GSMainMenu");
	}
	public void  NewGame (){
		(assetHolder.GetComponent(typeof(AssetHolder)) as AssetHolder). CreatePlayerPrefs();
		Application.LoadLevel("GSMainMenu");
	}
	public void  LoadGame (){
		Application.LoadLevel("GSMainMenu");
	}
}
