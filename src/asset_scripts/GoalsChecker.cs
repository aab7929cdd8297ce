/*
 * Tracks one optional goal per level. Start resets the per-run static counters, reads the current
 * level and loads the saved goal flags from PlayerPrefs. CheckGoals is given head shots, hit
 * percentage and chest shots, and it tests only the current level's goal. If that goal is not yet
 * saved as reached, it stores it and starts PlayGoalReached. That coroutine waits two seconds,
 * plays the sound, fills in and animates the goal panel, and asks StatsMain to add the reward.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GoalsChecker : MonoBehaviour {
	public GameObject goalGUI;
	public GameObject statHolder;
	public TextMesh goalInfoText;
	public TextMesh goalLevelText;
	public TextMesh goalRewardText;
	public int lNum;
	/// <summary>
	/// Each goalReached field is 1 once that level's goal has been saved and 0 otherwise, because
	/// PlayerPrefs.GetInt returns 0 for a key that was never set.
	/// </summary>
	public int goalReached01;
	public int goalReached02;
	public int goalReached03;
	public int goalReached04;
	public int goalReached05;
	public int goalReached06;
	public int goalReached07;
	public int goalReached08;
	public int goalReached09;
	public int goalReached10;
	public int goalReached11;
	public int goalReached12;
	[System.NonSerialized]
	public static int whiskeyUses;
	[System.NonSerialized]
	public static int headShots;
	[System.NonSerialized]
	public static bool dualShotsGoal;
	[System.NonSerialized]
	public static bool quickDrawGoal;
	[System.NonSerialized]
	public static bool extraWavesGoal;
	/// <summary>
	/// Only eight goal texts exist, one for each of the eight levels PlayGoalReached handles.
	/// </summary>
	public string goalInfo01;
	public string goalInfo02;
	public string goalInfo03;
	public string goalInfo04;
	public string goalInfo05;
	public string goalInfo06;
	public string goalInfo07;
	public string goalInfo08;
	
	public virtual void Start () {
		// Static values outlive a scene load, so they are reset here to give the level 3 and level
		// 7 checks a clean start.
		whiskeyUses = 0;
		dualShotsGoal = false;
		quickDrawGoal = false;
		extraWavesGoal = false;
		lNum = AssetHolder.levelNumber;
		GetGoals();
	}
	
	public virtual void GetGoals (){
		goalReached01 = PlayerPrefs.GetInt("LevelGoal01");
		goalReached02 = PlayerPrefs.GetInt("LevelGoal02");
		goalReached03 = PlayerPrefs.GetInt("LevelGoal03");
		goalReached04 = PlayerPrefs.GetInt("LevelGoal04");
		goalReached05 = PlayerPrefs.GetInt("LevelGoal05");
		goalReached06 = PlayerPrefs.GetInt("LevelGoal06");
		goalReached07 = PlayerPrefs.GetInt("LevelGoal07");
		goalReached08 = PlayerPrefs.GetInt("LevelGoal08");
		goalReached09 = PlayerPrefs.GetInt("LevelGoal09");
		goalReached10 = PlayerPrefs.GetInt("LevelGoal10");
		goalReached11 = PlayerPrefs.GetInt("LevelGoal11");
		goalReached12 = PlayerPrefs.GetInt("LevelGoal12");
	}

	/// <summary>
	/// The headShots parameter hides the static field of the same name, so the argument is the
	/// value compared. hitPercentage is checked against whole-number thresholds such as 70, so it
	/// is on a 0 to 100 scale.
	/// </summary>
	public virtual void CheckGoals (int headShots , float hitPercentage , int chestShots ){
		// CHECK LEVEL 1
		if(lNum == 1 && goalReached01 == 0 && headShots >= 5) {
			PlayerPrefs.SetInt("LevelGoal01", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 2
		if(lNum == 2 && goalReached02 == 0 && hitPercentage >= 70) {
			PlayerPrefs.SetInt("LevelGoal02", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 3
		if(lNum == 3 && goalReached03 == 0 && whiskeyUses == 0) {
			PlayerPrefs.SetInt("LevelGoal03", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 4
		if(lNum == 4 && goalReached04 == 0 && hitPercentage >= 80) {
			PlayerPrefs.SetInt("LevelGoal04", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 5
		if(lNum == 5 && goalReached05 == 0 && headShots >= 15) {
			PlayerPrefs.SetInt("LevelGoal05", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 6
		if(lNum == 6 && goalReached06 == 0 && hitPercentage >= 80 && chestShots >= 20) {
			PlayerPrefs.SetInt("LevelGoal06", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 7
		if(lNum == 7 && goalReached07 == 0 && extraWavesGoal == false) {
			PlayerPrefs.SetInt("LevelGoal07", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 8
		if(lNum == 8 && goalReached08 == 0 && headShots >= 20 && hitPercentage >= 90) {
			PlayerPrefs.SetInt("LevelGoal08", 1);
			StartCoroutine(PlayGoalReached(lNum));
		}
		
		// CHECK LEVEL 9
		if(lNum == 9 && goalReached09 == 0) {
		}
		
		// CHECK LEVEL 10
		if(lNum == 10 && goalReached10 == 0) {
		}
		
		// CHECK LEVEL 11
		if(lNum == 11 && goalReached11 == 0) {
		}
		
		// CHECK LEVEL 12
		if(lNum == 12 && goalReached12 == 0) {
		}
	}

	/// <summary>
	/// The reward is 100 times the level number, so level 5 shows and adds $500. A levelNum outside
	/// 1 to 8 only plays the sound.
	/// </summary>
	public virtual IEnumerator PlayGoalReached (int levelNum  ){
		yield return new WaitForSeconds (2);
		audio.Play();
		// LEVEL 1
		if(levelNum == 1) {
			goalInfoText.text = goalInfo01;
			goalLevelText.text = "Level 1";
			goalRewardText.text = "$100";
			// Every level uses the same GoalsIn02 clip; only the texts and the reward differ.
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal01", 1);
			// AddGoalReward runs as a coroutine owned by this component, so it stops if this
			// object is disabled or destroyed.
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(100));
			yield break;
		}
		
		// LEVEL 2
		else if(levelNum == 2) {
			goalInfoText.text = goalInfo02;
			goalLevelText.text = "Level 2";
			goalRewardText.text = "$200";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal02", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(200));
			yield break;
		}
		
		// LEVEL 3
		else if(levelNum == 3) {
			goalInfoText.text = goalInfo03;
			goalLevelText.text = "Level 3";
			goalRewardText.text = "$300";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal03", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(300));
			yield break;
		}
		
		// LEVEL 4
		else if(levelNum == 4) {
			goalInfoText.text = goalInfo04;
			goalLevelText.text = "Level 4";
			goalRewardText.text = "$400";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal04", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(400));
			yield break;
		}
		
		// LEVEL 5
		else if(levelNum == 5) {
			goalInfoText.text = goalInfo05;
			goalLevelText.text = "Level 5";
			goalRewardText.text = "$500";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal05", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(500));
			yield break;
		}
		
		// LEVEL 6
		else if(levelNum == 6) {
			goalInfoText.text = goalInfo06;
			goalLevelText.text = "Level 6";
			goalRewardText.text = "$600";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal06", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(600));
			yield break;
		}
		
		// LEVEL 7
		else if(levelNum == 7) {
			goalInfoText.text = goalInfo07;
			goalLevelText.text = "Level 7";
			goalRewardText.text = "$700";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal07", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(700));
			yield break;
		}
		
		// LEVEL 8
		else if(levelNum == 8) {
			goalInfoText.text = goalInfo08;
			goalLevelText.text = "Level 8";
			goalRewardText.text = "$800";
			goalGUI.animation.Play("GoalsIn02");
			PlayerPrefs.SetInt("LevelGoal08", 1);
			StartCoroutine(((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AddGoalReward(800));
			yield break;
		}
	}
	
}
