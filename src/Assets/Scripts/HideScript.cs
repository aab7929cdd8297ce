/*
 * Runs the player's cover mechanic: it picks the hide and unhide clips for the current level and
 * stage, and toggles between cover and exposure when Space is pressed. Start copies the level and
 * gun from AssetHolder and loads the stage 1 settings. Update acts only when the static canHide is
 * true, the player is alive, the stage has a hide spot and no toggle is in progress. HideUnhide
 * then plays the body clip and the arm crossfades and sets flags on CameraHit and IconCamera,
 * while Hidden and UnHidden set the hidden flags on HitScript and CameraHit.
 */
using UnityEngine;
using System.Collections;

public class HideScript : MonoBehaviour {
	public GameObject iconCam;
	public GameObject noHideText;
	
	/// <summary>
	/// Input lock set in Update before each toggle; in this class only AnimationSwitch clears it,
	/// so Space is ignored until that method runs.
	/// </summary>
	public bool animating = false;
	/// <summary>
	/// True while in cover; HideUnhide reads it to choose a direction, and HideSecond reads it
	/// after its delay.
	/// </summary>
	public bool hide = false;
	public bool unhide = true;
	
	/// <summary>
	/// Update ignores Space until this is true; in this class only the unhide branch of HideUnhide
	/// sets it.
	/// </summary>
	[System.NonSerialized]public static bool canHide;
	
	/// <summary>
	/// While a flag is true, HideUnhide leaves that arm out of the cover crossfades.
	/// </summary>
	public bool reloadingL = false;
	public bool reloadingR = false;
	
	public bool dead = false;
	
	/// <summary>
	/// Empty until LoadHideAnimations sets them; stages without a hide spot keep the previous
	/// names.
	/// </summary>
	public string hideAnimation = "";
	public string unhideAnimation = "";
	
	public bool hideSpot = true;
	
	public int levelNum;
	public int stageNum;
	public int gunNumber;
	
	/// <summary>
	/// Read only for gun 2 (bulletsCl, bulletsCr) and gun 3 (bulletsHCl, bulletsHCr): an arm whose
	/// count is zero or less does not play the cover crossfades. Nothing in this class sets them.
	/// </summary>
	public int bulletsCr;
	public int bulletsCl;

	public int bulletsHCr;
	public int bulletsHCl;

	public GameObject lArm;
	public GameObject rArm;
	
	// Use this for initialization
	public void  Start (){
		levelNum = AssetHolder.levelNumber;
		gunNumber = AssetHolder.gunNum;
		reloadingR = false;
		reloadingL= false;
		
		dead = false;
		
		// Only stage 1 is loaded here; LoadHideAnimations is public and takes the stage as an
		// argument.
		stageNum = 1;
		StartCoroutine(LoadHideAnimations(stageNum));
		
	}
	
	/// <summary>
	/// For levels 1 to 9 it sets hideSpot and the clip names for each stage; stages without cover
	/// clear hideSpot and schedule NoHideAnimation 3 seconds later. Any other level or stage
	/// changes nothing and keeps the previous values. For example, level 5 stage 3 gives "Hide03"
	/// and "Unhide03", while level 6 stage 3 clears hideSpot and plays the intro text after 3
	/// seconds.
	/// </summary>
	public IEnumerator  LoadHideAnimations ( int  sNum  ){
	
		// Level 1 sets hideSpot before testing the stage, so every stage there allows hiding,
		// including stages that get no clip names.
		if(levelNum == 1){
			hideSpot = true;
			if(sNum==1){
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
			if(sNum==2){
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
			if(sNum==3){
				hideAnimation = "Hide1_3";
				unhideAnimation = "Unhide1_3";
			}
		}
		if(levelNum == 2){
			if(sNum == 1){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
			if(sNum == 2){
				hideSpot = false;
				Invoke("NoHideAnimation", 3);
			}
			if(sNum == 3){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
		}
		if(levelNum == 3){
			if(sNum == 1){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
			if(sNum == 2){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
			if(sNum == 3){
				hideSpot = false;
				Invoke("NoHideAnimation", 3);
			}
		}
		
		if(levelNum == 4){
			if(sNum == 1){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
			}
			if(sNum == 2){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
			if(sNum == 3){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
			if(sNum == 4){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
		}
		
		if(levelNum == 5){
			if(sNum == 1){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
			}
			if(sNum == 2){
				hideSpot = false;
				Invoke("NoHideAnimation", 3);
			}
			if(sNum == 3){
				hideSpot = true;
				hideAnimation = "Hide03";
				unhideAnimation = "Unhide03";	
			}
			if(sNum == 4){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
		}
		
		
		if(levelNum == 6){
			if(sNum == 1){
				hideSpot = true;
				hideAnimation = "Hide04";
				unhideAnimation = "Unhide04";
			}
			if(sNum == 2){
				hideSpot = true;
				hideAnimation = "Hide05";
				unhideAnimation = "Unhide05";	
			}
			if(sNum == 3){
				hideSpot = false;
				Invoke("NoHideAnimation", 3);
			}
			if(sNum == 4){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
		}
		
		if(levelNum == 7){
			if(sNum == 1){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
			}
			if(sNum == 2){
				hideSpot = true;
				hideAnimation = "Hide06";
				unhideAnimation = "Unhide06";	
			}
			if(sNum == 3){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
			if(sNum == 4){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
		}
		
		if(levelNum == 8){
			if(sNum == 1){
				hideSpot = false;
				// This is the only wait in the coroutine: level 8 stage 1 shows the no-hide text
				// 7.5 seconds after the call, while every other case finishes in the frame it
				// starts.
				yield return new WaitForSeconds(4.5f);
				Invoke("NoHideAnimation", 3);
			}
			if(sNum == 2){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
			}
			if(sNum == 3){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
			if(sNum == 4){
				hideSpot = false;
				Invoke("NoHideAnimation", 3);
				
			}
		}
		
		if(levelNum == 9){
			if(sNum == 1){
				hideSpot = false;
				Invoke("NoHideAnimation", 3);
			}
			if(sNum == 2){
				hideSpot = true;
				hideAnimation = "Hide06";
				unhideAnimation = "Unhide06";	
			}
			if(sNum == 3){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";	
			}
			if(sNum == 4){
				hideSpot = true;
				hideAnimation = "Hide01";
				unhideAnimation = "Unhide01";
				
			}
		}
		
		
	}
	
	/// <summary>
	/// Plays "NoHideIntro" on noHideText; LoadHideAnimations calls it through Invoke with a 3
	/// second delay.
	/// </summary>
	public void  NoHideAnimation (){
		noHideText.animation.Play("NoHideIntro");	
	}
	
	/// <summary>
	/// Takes effect at once on both HitScript and CameraHit, and also turns off
	/// CameraHit.specialAttack.
	/// </summary>
	public void  Hidden (){
		HitScript.hidden = true;
		CameraHit.specialAttack = false;
		
		CameraHit.hidden = true;
	}
	/// <summary>
	/// CameraHit is updated at once, but HitScript.hidden is cleared only 1.5 seconds later by
	/// HideSecond.
	/// </summary>
	public void  UnHidden (){
		StartCoroutine(HideSecond());
		CameraHit.specialAttack = true;
		CameraHit.hidden = false;
	}
	public IEnumerator  HideSecond (){
		yield return new WaitForSeconds(1.5f);
		// If the player went back into cover during the 1.5 second wait, hide is true again and
		// HitScript stays hidden.
		if(!hide)
			HitScript.hidden = false;
		else
			HitScript.hidden = true;
	}
	  // Update is called once per frame
	public void  Update (){
		if(canHide&&!dead){
			if(hideSpot == true){
			  if(Input.GetKeyDown(KeyCode.Space)&&!animating)
			  {
				   // Set before HideUnhide so that further presses are ignored until
				   // AnimationSwitch clears it.
				   animating = true;
				   HideUnhide();
			   }
		   }
		}
	}

	//toggles between hiding and showing and plays the matching arm animations
	public void  HideUnhide (){
		   // hide chooses the direction: false means going into cover, true means coming out.
		   if(!hide)
			{
				//swaps values
				hide = true;
				// Entering cover turns off CameraHit.ready, CameraHit.specialAttack and the
				// IconCamera readySpecial flag.
				CameraHit.specialAttack = false;
				CameraHit.ready = false;
				animation.Play(hideAnimation);
				(iconCam.GetComponent(typeof(IconCamera)) as IconCamera).readySpecial = false;
				
				// Gun 1 has no bullet check, so both arms move unless reloading; guns 2 and 3 move
				// only arms that still have bullets.
				if(gunNumber==1){
					if(!reloadingL){
						lArm.animation.CrossFade("CoverArmsIn",0.1f);
						// QueueMode.CompleteOthers starts the queued clip only after the other
						// clips on that arm stop, so CoverIdle follows CoverArmsIn.
						lArm.animation.CrossFadeQueued("CoverIdle",0.3f,QueueMode.CompleteOthers);
					}
					if(!reloadingR){
						rArm.animation.CrossFade("CoverArmsIn",0.1f);
						rArm.animation.CrossFadeQueued("CoverIdle",0.3f,QueueMode.CompleteOthers);
						
					}
				}
				
				if(gunNumber == 2){
					if(!reloadingL&&bulletsCl>0){
						lArm.animation.CrossFade("CoverArmsIn",0.1f);
						lArm.animation.CrossFadeQueued("CoverIdle",0.3f,QueueMode.CompleteOthers);
					}
					if(!reloadingR&&bulletsCr>0){
						rArm.animation.CrossFade("CoverArmsIn",0.1f);
						rArm.animation.CrossFadeQueued("CoverIdle",0.3f,QueueMode.CompleteOthers);
					}
				}
				if(gunNumber == 3){
					if(!reloadingL&&bulletsHCl>0){
						lArm.animation.CrossFade("CoverArmsIn",0.1f);
						lArm.animation.CrossFadeQueued("CoverIdle",0.3f,QueueMode.CompleteOthers);
					}
					if(!reloadingR&&bulletsHCr>0){
						rArm.animation.CrossFade("CoverArmsIn",0.1f);
						rArm.animation.CrossFadeQueued("CoverIdle",0.3f,QueueMode.CompleteOthers);
					}
				}
				
				
			}
			else
			{
				// Leaving cover restores CameraHit.ready and specialAttack, sets canHide, and
				// turns on the IconCamera readySpecial and ready flags.
				CameraHit.ready = true;
				CameraHit.specialAttack = true;
				canHide = true;
				animation.Play(unhideAnimation);
				(iconCam.GetComponent(typeof(IconCamera)) as IconCamera).readySpecial = true;
				(iconCam.GetComponent(typeof(IconCamera)) as IconCamera).ready = true;
				if(gunNumber==1){
					if(!reloadingL){
						lArm.animation.CrossFade("CoverDraw",0.1f);
						lArm.animation.CrossFadeQueued("IdleArm",0.3f,QueueMode.CompleteOthers);
					}
					if(!reloadingR){
						rArm.animation.CrossFade("CoverDraw",0.1f);
						rArm.animation.CrossFadeQueued("IdleArm",0.3f,QueueMode.CompleteOthers);
					}
				}
				if(gunNumber == 2){
					if(!reloadingL&&bulletsCl>0){
						lArm.animation.CrossFade("CoverDraw",0.1f);
						lArm.animation.CrossFadeQueued("IdleArm",0.3f,QueueMode.CompleteOthers);
					}
					if(!reloadingR&&bulletsCr>0){
						rArm.animation.CrossFade("CoverDraw",0.1f);
						rArm.animation.CrossFadeQueued("IdleArm",0.3f,QueueMode.CompleteOthers);
					}
				}
				if(gunNumber == 3){
					if(!reloadingL&&bulletsHCl>0){
						lArm.animation.CrossFade("CoverDraw",0.1f);
						lArm.animation.CrossFadeQueued("IdleArm",0.3f,QueueMode.CompleteOthers);
					}
					if(!reloadingR&&bulletsHCr>0){
						rArm.animation.CrossFade("CoverDraw",0.1f);
						rArm.animation.CrossFadeQueued("IdleArm",0.3f,QueueMode.CompleteOthers);
					}
				}
				
				// Cleared last, after the arm clips are queued with the same reloading and bullet
				// rules as the hide branch.
				hide = false;
			}
		}
		
	//Animation switch is used for an animationevent in animation
	public void  AnimationSwitch (){
			// Clears the input lock, so Update accepts Space again after this runs.
			animating = false;	
	}
}
