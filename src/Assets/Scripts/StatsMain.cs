/*
 * Tracks a level's shot and kill counts in static fields, then shows them on a poster at the end
 * of the level and saves them to PlayerPrefs. Start resets the counters. AnimatePoster or
 * AnimatePosterDead starts the poster animation, and Invoke runs ShowStats after 1 s and
 * AnimateContinue after 4 s. ShowStats turns the counts into percentages and sets displayStats so
 * Update writes the text meshes. It passes the counts to GoalsChecker and calls SetMainMenuStats,
 * which merges this run into the per-level and overall records. Money is added to per-level and
 * global keys by SetMoneyPref and the AddGoalReward coroutine, and reported to Kongregate when
 * AssetHolder.isKong is set.
 */
using UnityEngine;
using System.Collections;

public class StatsMain : MonoBehaviour {
	
	public GameObject fadeGUI;
	public GameObject mainCam;
	public GameObject goalsHolder;
	public TextMesh bountyText;
	public GUIStyle statStyle;
	public GUIStyle statStyle2;
	public GUIStyle statShadowStyle;
	public GameObject iconCamera;
	public GameObject poster;
	public GameObject cButton;
	/// <summary>
	/// Static, so any script can add to these counters without holding a reference to this object.
	/// tempShots is a float, which makes the hit-percentage division in ShowStats a floating-point
	/// division.
	/// </summary>
	public static float tempShots;
	public static int tempHeadShot;
	public static int tempArmShot;
	public static int tempLegShot;
	public static int tempChestShot;
	public static int tempStomachShot;
	public static int deadEnemies;
	public static int levelBounty;
	/// <summary>
	/// Copied from AssetHolder.levelNumber in Start; it selects which numbered PlayerPrefs keys the
	/// save methods read and write.
	/// </summary>
	public int currentLevel;
	/// <summary>
	/// Hits as a percentage of shots fired, set by ShowStats. Each per-part field below holds that
	/// part's share of hits, truncated to an int.
	/// </summary>
	public float hitPercent;
	public int headPercent;
	public int armPercent;
	public int legPercent;
	public int chestPercent;
	public int stomachPercent;
	public GameObject assetHolder;
	public GameObject musicHolder;
	public GameObject kongregateHolder;
	public int statX;
	public int statY;
	public int statYoffset;
	public int statXoffset;
	/// <summary>
	/// Stays off until ShowStats sets it; while it is on, Update rewrites every stat text mesh each
	/// frame.
	/// </summary>
	public bool displayStats;
	/// <summary>
	/// Set by AnimatePoster. Update lowers the music volume while this is true and clears it once
	/// the volume reaches zero.
	/// </summary>
	public bool fadeAudio;
	public TextMesh textKilled;
	public TextMesh textBounty;
	public TextMesh textPercent;
	public TextMesh textHead;
	public TextMesh textChest;
	public TextMesh textStomach;
	public TextMesh textArms;
	public TextMesh textLegs;

	void  Start (){
		// Found by tag at runtime rather than assigned in the inspector; RecordStats depends on
		// it.
		this.assetHolder = GameObject.FindWithTag ("AssetHolder");
		this.currentLevel = AssetHolder.levelNumber;
		// Static fields keep their values across scene loads, so the shot and kill counters are
		// zeroed here for each new level.
		tempShots = 0;
		tempHeadShot = 0;
		tempArmShot = 0;
		tempLegShot = 0;
		tempChestShot = 0;
		tempStomachShot = 0;
		deadEnemies = 0;
		displayStats = false;
		// The Kongregate holder is looked up only when isKong is set. Every Kongregate call below
		// checks the same flag, so this field is not used otherwise.
		if(AssetHolder.isKong == true){
			this.kongregateHolder = GameObject.FindWithTag("KongHolder");
		}
		}
		
	void  Update (){
		if(displayStats == true){
			// hitPercent is formatted with one decimal, so 40 becomes "40.0%". Each body-part line
			// shows the raw count and then the share, e.g. "Head Shots - (2)50%".
			this.textKilled.text = "Enemies Killed - " + deadEnemies;
			this.textBounty.text = "Bounty Earned - $" + levelBounty;
			this.textPercent.text = "Hit Percentage - " + this.hitPercent.ToString("F1") + "%";
			this.textHead.text = "Head Shots - (" + tempHeadShot + ")" + this.headPercent + "%";
			this.textChest.text = "Chest Shots - (" + tempChestShot + ")" + this.chestPercent + "%";
			this.textStomach.text = "Stomach Shots - (" + tempStomachShot + ")" + this.stomachPercent + "%"; 
			this.textArms.text = "Arm Shots - (" + tempArmShot + ")" + this.armPercent + "%";
			this.textLegs.text = "Leg Shots - (" + tempLegShot + ")" + this.legPercent + "%";
		}
		if(this.fadeAudio == true){
		float oldVol;
			oldVol = musicHolder.audio.volume;
			// Lowers the volume by 0.5 per second, scaled by frame time, so a volume of 1.0 fades
			// out in about two seconds at any frame rate.
			oldVol -= .5f * Time.deltaTime;
			this.musicHolder.audio.volume = oldVol;
			// Stopping the source and clearing the flag ends the fade; otherwise Update would keep
			// lowering the volume every frame.
			if(oldVol <= 0){
				this.musicHolder.audio.Stop();
				this.fadeAudio = false;
			}
		}
	}
	
	/// <summary>
	/// Alive path: fades the music, plays this object's own clip, saves the icon, camera and money
	/// preferences, starts the poster animation, schedules the stats and the continue button, and
	/// fades the GUI.
	/// </summary>
	public void AnimatePoster (){
		this.fadeAudio = true;
		audio.Play();
		this.iconCamera.GetComponent<IconCamera>().SetPrefs();
		this.mainCam.GetComponent<CameraHit>().SetPrefs();
		SetMoneyPref();
		poster.animation.Play("StatsInAlive");
		// Invoke finds methods by their name string, so renaming ShowStats or AnimateContinue
		// stops these calls without a compile error. The stats appear 1 s after the poster starts,
		// and the continue button appears 3 s after the stats.
		Invoke("ShowStats", 1);
		Invoke("AnimateContinue", 4);
		this.fadeGUI.GetComponent<FadeInOut>().FadeOut();
	}
	
	/// <summary>
	/// Uses the same poster timeline as AnimatePoster, but skips the music fade, the preference
	/// saves and SetMoneyPref. ShowStats still runs, so SetMainMenuStats records this run as well.
	/// </summary>
	public void AnimatePosterDead (){
		poster.animation.Play("StatsInAlive");
		Invoke("ShowStats", 1);
		Invoke("AnimateContinue", 4);
	}
	
	/// <summary>
	/// Must be started with StartCoroutine. After a one-second wait it adds rewardAmt to
	/// levelBounty, the bounty text, the current level's MoneyEarned key, CurrentMoney and
	/// TotalMoneyEarned.
	/// </summary>
	public IEnumerator AddGoalReward ( int rewardAmt  ){
		yield return new WaitForSeconds(1);
		levelBounty += rewardAmt;
		this.bountyText.text = "$" + levelBounty;
		int tempBounty;
		// Only levels 1 to 8 have a per-level branch here. Any other level number still updates
		// the two global totals below.
		if(this.currentLevel == 1){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned01");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned01", tempBounty);
		}
		if(this.currentLevel == 2){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned02");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned02", tempBounty);
		}
		if(this.currentLevel == 3){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned03");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned03", tempBounty);
		}
		if(this.currentLevel == 4){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned04");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned04", tempBounty);
		}
		if(this.currentLevel == 5){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned05");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned05", tempBounty);
		}
		if(this.currentLevel == 6){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned06");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned06", tempBounty);
		}
		if(this.currentLevel == 7){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned07");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned07", tempBounty);
		}
		if(this.currentLevel == 8){
			tempBounty = PlayerPrefs.GetInt("MoneyEarned08");
			tempBounty += rewardAmt;
			PlayerPrefs.SetInt("MoneyEarned08", tempBounty);
		}
		int tempTotal; 
		int tempTotal2;
		// PlayerPrefs.GetInt returns 0 for a key that is not set, so the first reward counts these
		// totals up from zero.
		tempTotal = PlayerPrefs.GetInt("CurrentMoney");
		tempTotal2 = PlayerPrefs.GetInt("TotalMoneyEarned");
		tempTotal2 += rewardAmt;
		tempTotal += rewardAmt;
		PlayerPrefs.SetInt("CurrentMoney", tempTotal);
		PlayerPrefs.SetInt("TotalMoneyEarned", tempTotal2);
	}
	
	/// <summary>
	/// Passes the raw counters and the bounty straight to AssetHolder.SetDeadStats. It reads no
	/// computed percentages, so it does not depend on ShowStats having run.
	/// </summary>
	public void RecordStats (){
		this.assetHolder.GetComponent<AssetHolder>().SetDeadStats(tempShots, tempHeadShot, tempArmShot, tempLegShot, tempChestShot, tempStomachShot, deadEnemies, levelBounty);
	}
	
	public void ShowStats (){
		float tempTotal;
		// Total hits is the sum of the five body-part counters. It is held as a float so the
		// divisions below are not integer divisions.
		tempTotal = tempHeadShot + tempArmShot + tempLegShot + tempChestShot + tempStomachShot;
		// The zero-shot guard yields 0 instead of NaN. Example: 4 hits from 10 shots gives 4 / 10
		// * 100 = 40.
		this.hitPercent = tempShots > 0 ? tempTotal / tempShots * 100 : 0;
		// Each part's share of hits is truncated to an int. Example: 2 head, 1 chest and 1 arm out
		// of 4 hits give 50, 25 and 25. Three hits spread over three parts give 33 each, so the
		// shares need not sum to 100. With no hits, the fields keep their earlier values.
		if(tempTotal > 0){
			this.headPercent = (int)((tempHeadShot / tempTotal) * 100);
			this.armPercent = (int)((tempArmShot / tempTotal) * 100);
			this.legPercent = (int)((tempLegShot / tempTotal) * 100);
			this.chestPercent = (int)((tempChestShot / tempTotal) * 100);
			this.stomachPercent = (int)((tempStomachShot / tempTotal) * 100);
		}
		displayStats = true;
		// Runs after hitPercent is computed, because hitPercent is one of the values passed in.
		this.goalsHolder.GetComponent<GoalsChecker>().CheckGoals(tempHeadShot, hitPercent, tempChestShot);
		SetMainMenuStats();
	}
	
	public void AnimateContinue (){
		cButton.animation.Play("ContinueInAlive");
	}
	
	/// <summary>
	/// For the current level, adds this run's head shots to the stored total, blends this run's hit
	/// percentage into the stored one, and writes 0 to the next level's LevelLocked key. Levels 1
	/// to 12 have branches. Level 12 writes no LevelLocked key.
	/// </summary>
	public void SetMainMenuStats (){
		int tempHeadTotal;
		int tempHeadTotal2;
		float tempHitPercent01;
		float tempHitPercent02;
		float tempOveralPercent;
		float tempOverallPercent2;
		if(currentLevel == 1){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots01");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL1");
			// A stored value of 0 is treated as having no history, so the first run is stored
			// unchanged. After that the new value is the mean of stored and current: stored 60 and
			// current 40 give 50. Each older run's weight halves with every new run.
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL1", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots01", tempHeadTotal2);
			// Writing 0 to the next level's LevelLocked key is how this method marks it; replaying
			// a level writes the same value again.
			PlayerPrefs.SetInt("LevelLocked02", 0);
			}
		if(currentLevel == 2){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots02");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL2");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL2", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots02", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked03", 0);
			}
		if(currentLevel == 3){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots03");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL3");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL3", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots03", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked04", 0);
			}
		if(this.currentLevel == 4){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots04");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL4");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL4", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots04", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked05", 0);
			}
		if(this.currentLevel == 5){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots05");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL5");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL5", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots05", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked06", 0);
			}
		if(this.currentLevel == 6){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots06");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL6");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL6", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots06", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked07", 0);
			}
		if(this.currentLevel == 7){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots07");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL7");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL7", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots07", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked08", 0);
			}
		if(this.currentLevel == 8){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots08");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL8");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL8", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots08", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked09", 0);
			}
		if(this.currentLevel == 9){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots09");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL9");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL9", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots09", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked10", 0);
			}
		if(this.currentLevel == 10){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots10");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL10");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL10", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots10", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked11", 0);
			}
		if(this.currentLevel == 11){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots11");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL11");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL11", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots11", tempHeadTotal2);
			PlayerPrefs.SetInt("LevelLocked12", 0);
			}
		if(this.currentLevel == 12){
			tempHeadTotal = PlayerPrefs.GetInt("HeadShots12");
			tempHeadTotal2 = tempHeadShot + tempHeadTotal;
			tempHitPercent01 = PlayerPrefs.GetFloat("HitPercentageL12");
			if(tempHitPercent01 > 0){
				tempHitPercent02 = (hitPercent + tempHitPercent01) / 2;
				} else {
					tempHitPercent02 = hitPercent;
					}
			PlayerPrefs.SetFloat("HitPercentageL12", tempHitPercent02);
			PlayerPrefs.SetInt("HeadShots12", tempHeadTotal2);
			}
		// The overall hit percentage is blended the same way, one halving step per finished run,
		// whatever the level.
		tempOveralPercent = PlayerPrefs.GetFloat("OverallHitPercentage");
		if(tempOveralPercent > 0){
			tempOverallPercent2 = (hitPercent + tempOveralPercent) / 2;
		} else {
			tempOverallPercent2 = hitPercent;
			}
		PlayerPrefs.SetFloat("OverallHitPercentage", tempOverallPercent2);
		// Kongregate receives the blended overall percentage but only this run's head-shot count.
		if(AssetHolder.isKong == true){
			this.kongregateHolder.GetComponent<Kongregate>().HitPercent(tempOverallPercent2);
			this.kongregateHolder.GetComponent<Kongregate>().ShotsHead(tempHeadShot);
		}
	}
	
	/// <summary>
	/// Adds the whole levelBounty to the current level's MoneyEarned key (levels 1 to 12), and to
	/// CurrentMoney and TotalMoneyEarned. AnimatePoster calls it before the stats are shown.
	/// </summary>
	public void SetMoneyPref (){
		int tempLevel01;
		if(this.currentLevel == 1){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned01");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned01", tempLevel01);
			}
		if(this.currentLevel == 2){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned02");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned02", tempLevel01);
			}
		if(this.currentLevel == 3){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned03");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned03", tempLevel01);
			}
		if(this.currentLevel == 4){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned04");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned04", tempLevel01);
			}
		if(this.currentLevel == 5){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned05");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned05", tempLevel01);
			}
		if(this.currentLevel == 6){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned06");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned06", tempLevel01);
			}
		if(this.currentLevel == 7){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned07");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned07", tempLevel01);
			}
		if(this.currentLevel == 8){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned08");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned08", tempLevel01);
			}
		if(this.currentLevel == 9){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned09");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned09", tempLevel01);
			}
		if(this.currentLevel == 10){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned10");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned10", tempLevel01);
			}
		if(this.currentLevel == 11){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned11");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned11", tempLevel01);
			}
		if(this.currentLevel == 12){
			tempLevel01 = PlayerPrefs.GetInt("MoneyEarned12");
			tempLevel01 += levelBounty;
			PlayerPrefs.SetInt("MoneyEarned12", tempLevel01);
			}
		int tempTotal; 
		int tempTotal2;
		tempTotal = PlayerPrefs.GetInt("CurrentMoney");
		tempTotal2 = PlayerPrefs.GetInt("TotalMoneyEarned");
		tempTotal2 += levelBounty;
		tempTotal += levelBounty;
		PlayerPrefs.SetInt("CurrentMoney", tempTotal);
		PlayerPrefs.SetInt("TotalMoneyEarned", tempTotal2);
		if(AssetHolder.isKong == true){
			// Sends the bounty twice: once as a total and once paired with the current level
			// number.
			this.kongregateHolder.GetComponent<Kongregate>().BountyTotal(levelBounty);
			this.kongregateHolder.GetComponent<Kongregate>().BountyLevel(currentLevel, levelBounty);
		}
	}
}
