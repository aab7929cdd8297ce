/*
 * Runs enemy spawning and stage progress for one level. ResetSpawns places the shared spawn-point
 * objects for the current level and stage and fills spawnArr with them. Update starts SelectSpawn2
 * whenever the counters allow another enemy; each pick takes its point out of the pool until
 * RefillSpawnArray puts it back on a kill. When kills reaches sectionKills, Update stops spawning
 * and calls NextSection, and spawning stays off until ResetSpawns runs for the new stage. AddWave
 * raises the enemy and kill targets mid-stage, and SetStageBar rescales the progress bar that each
 * kill advances.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

/// <summary>
/// The counters work together. spawnNum counts enemies still to be spawned this stage.
/// numberSpawned counts enemies alive now. maxSpawn caps how many may be alive at once. kills and
/// sectionKills drive the end of a stage. A point taken from spawnArr is held by a live enemy until
/// its kill returns it, so the free points plus numberSpawned add up to the points the stage
/// listed. That holds as long as every kill reports a name RefillSpawnArray recognises.
/// </summary>
[System.Serializable]

public class MainEnemyHolder : MonoBehaviour
{

	public GUIStyle gStyle;
	public GUIStyle gStyleBlack;
	public GUIStyle gStyle2;
	public GUIStyle gStyle2Black;
	/// <summary>
	/// Update rewrites this text every frame from kills and sectionKills, so assigning it anywhere
	/// else is overwritten on the next frame.
	/// </summary>
	public TextMesh killsText;

	/// <summary>
	/// Only the final stage of levels 7 and 8 uses this object, to reach its ColliderSwitch
	/// component; other stages leave it alone.
	/// </summary>
	public GameObject levelHolder;

	/// <summary>
	/// The six pop-up points are reused in every level. ResetSpawns moves and rotates whichever
	/// ones a stage needs, and SelectSpawn2 reaches their SpawnPopUp component through the "popUp"
	/// tag. PopUp5 and PopUp6 are placed only in level 4, stage 2.
	/// </summary>
	public GameObject spawnPointPopUp1;
	public GameObject spawnPointPopUp2;
	public GameObject spawnPointPopUp3;
	public GameObject spawnPointPopUp4;
	public GameObject spawnPointPopUp5;
	public GameObject spawnPointPopUp6;

	/// <summary>
	/// The single runner point is positioned with localPosition and localEulerAngles, unlike the
	/// other points, so its placement is relative to its parent transform. Its kill name in
	/// RefillSpawnArray is "SpawnRunner".
	/// </summary>
	public GameObject spawnPointRunner;

	/// <summary>
	/// The four step-out points share the SpawnStepOut component with the left-facing set. A point
	/// is found by its "popOut" tag and returned on a kill by names such as "SpawnStepOut01".
	/// </summary>
	public GameObject spawnPointStepOut1;
	public GameObject spawnPointStepOut2;
	public GameObject spawnPointStepOut3;
	public GameObject spawnPointStepOut4;
	
	/// <summary>
	/// These left-facing step-out points are tagged "popOutLeft" but call the same
	/// SpawnStepOut.SelectEnemy. Their kill names run from "SpawnStepOutLeft01" to
	/// "SpawnStepOutLeft04".
	/// </summary>
	public GameObject spawnPointStepOutLeft1;
	public GameObject spawnPointStepOutLeft2;
	public GameObject spawnPointStepOutLeft3;
	public GameObject spawnPointStepOutLeft4;

	public GameObject birthSpot;

	/// <summary>
	/// Start overwrites any inspector value with the object tagged "ArmHolder". NextSection runs
	/// that object's ArmHolder.MoveCam coroutine with the new stage number.
	/// </summary>
	public GameObject armsHolder;

	/// <summary>
	/// This field, leftArm and rightArm are filled by tag lookups in Start, so whatever the
	/// inspector holds is replaced at startup.
	/// </summary>
	public GameObject mainCam;

	public GameObject leftArm;
	public GameObject rightArm;

	/// <summary>
	/// NextSection starts HideScript.LoadHideAnimations on this object with the new stage number,
	/// next to the camera move.
	/// </summary>
	public GameObject hideHolder;
	
	public GameObject assetHolder;

	public GameObject fadeScreen;

	/// <summary>
	/// This object's WaveTimer countdown is started by ResetSpawns and AddWave and stopped by
	/// Update when a stage's kill target is met.
	/// </summary>
	public GameObject waveHolder;

	/// <summary>
	/// Only the local x of this object is changed. SetStageBar and Start put it back at the start
	/// position, and each kill in RefillSpawnArray shifts it right by barProgress.
	/// </summary>
	public GameObject stageBar;
	/// <summary>
	/// NextSection plays this object's legacy animation component once per stage clear.
	/// </summary>
	public GameObject stageClear;

	/// <summary>
	/// Free spawn points this stage. ResetSpawns fills it, SelectSpawn2 removes the point it picks,
	/// and RefillSpawnArray appends a point when its enemy dies. Its length therefore shrinks and
	/// grows during play, and AddWave reads that current length, not the stage's full count.
	/// </summary>
	public Array spawnArr = new Array();
	public Array enemyNormalArr = new Array();
	public Array spawnPopUpArr = new Array();
	public Array spawnRunnerArr = new Array();
	public Array enemyNameArr = new Array();

	/// <summary>
	/// Update starts a pick only while this is true. Update clears it when the kill target is met,
	/// and every ResetSpawns stage branch sets it again.
	/// </summary>
	public bool beginSpawn = true;

	/// <summary>
	/// One-shot latch for the end of a stage. It stops Update from calling NextSection again on
	/// later frames while kills still equals sectionKills, and ResetSpawns re-arms it.
	/// </summary>
	public bool nextCamSpot = true;

	/// <summary>
	/// Lock that lets only one SelectSpawn2 run its body at a time. Update may start a coroutine
	/// every frame, and any started while this is true end at once without doing anything.
	/// </summary>
	public bool selectingSpawn = false;

	/// <summary>
	/// Holds the point chosen by the most recent SelectSpawn2, set before that coroutine's wait and
	/// read after it.
	/// </summary>
	public GameObject spawnObj;
	public GameObject spawnObj2;

	/// <summary>
	/// Copied from AssetHolder.levelNumber in Start. It picks the delay range in SelectSpawn2 and
	/// the branch in AddWave, while ResetSpawns receives its level as the lNum argument instead.
	/// </summary>
	public int levelNum;

	/// <summary>
	/// Starts at 0 but Start sets it to 1, and NextSection increments it. ResetSpawns and AddWave
	/// read this field rather than taking the stage as an argument, so it must already hold the new
	/// stage before they run.
	/// </summary>
	public int stageNum = 0;

	/// <summary>
	/// Set once in Awake from the screen width and possW; no other member of this class reads or
	/// writes them.
	/// </summary>
	public float currentX, targetX;
	public int spawnTime1, spawnTime2, spawnTime3;
	/// <summary>
	/// Enemies left to spawn this stage. Each pick lowers it by one, and Update stops starting
	/// picks when it reaches 0. AddWave adds to it rather than replacing it, so any remainder
	/// carries into the next wave.
	/// </summary>
	public int spawnNum = 0;
	/// <summary>
	/// Cap on live enemies. Update starts a pick only while numberSpawned is below it. ResetSpawns
	/// sets a fixed value per stage, and AddWave resets it from spawnArr's current length.
	/// </summary>
	public int maxSpawn = 0;
	/// <summary>
	/// Live enemy count: SelectSpawn2 adds one per spawn and RefillSpawnArray removes one per kill.
	/// ResetSpawns zeroes it for each new stage.
	/// </summary>
	public int numberSpawned = 0;
	/// <summary>
	/// Kills this stage. RefillSpawnArray counts each one, and ResetSpawns zeroes it. Update
	/// compares it for exact equality with sectionKills, so the stage ends on the kill that makes
	/// them equal.
	/// </summary>
	public int kills;
	/// <summary>
	/// Kill target for the stage. ResetSpawns sets it equal to that stage's spawnNum, and AddWave
	/// raises it by the same amount it adds to spawnNum, so every extra enemy spawned is also an
	/// extra kill needed.
	/// </summary>
	public int sectionKills = 0;
	public int levelKills;
	/// <summary>
	/// Awake uses this width to place currentX just off the right screen edge and targetX at the
	/// centre.
	/// </summary>
	public int possW = 600;
	public int possH = 150;
	[System.NonSerialized]
	public static int spawns;
	public int stageNumX = 50;
	public int stageNumY = 10;
	public int killNumX = 50;
	public int killNumY = 50;
	public int killNumW = 150;
	public int killNumH = 40;

	/// <summary>
	/// Counts AddWave calls within a stage and selects the wave-0, wave-1 or later-wave numbers
	/// there. NextSection and Start reset it to 0, and AddWave increments it after use.
	/// </summary>
	public int waveNumber;

	public string spawnName;
	/// <summary>
	/// Start sets this to "Next Stage", and only the level 1, stage 3 branch of ResetSpawns changes
	/// it, to "Final Stage".
	/// </summary>
	public string nextStage;

	/// <summary>
	/// Distance the bar moves per kill, worked out by SetStageBar so that the remaining kills
	/// together move it 0.1171776 along x.
	/// </summary>
	public float barProgress;

	/// <summary>
	/// Runs before Start, so these values are in place before the first Update reads kills and
	/// sectionKills.
	/// </summary>
	public void Awake ()
	{
		kills = 0;
		// Placeholder target until ResetSpawns sets the real one. With kills at 0 and this at 10,
		// Update's end-of-stage check cannot fire early.
		sectionKills = 10;
		// Worked example: on a 1280-pixel-wide screen with possW 600, currentX is 1280 + 600 =
		// 1880 and targetX is 640 - 300 = 340, the left edge that centres a 600-wide box.
		currentX = Screen.width + possW;
		targetX = (Screen.width * 0.5f) - (possW * 0.5f);
	}

	/// <summary>
	/// Sets the stage to 1, looks up the arm, camera and arm-holder objects, reads the chosen level
	/// and puts the progress bar at its start. It does not fill spawnArr itself, so nothing spawns
	/// until ResetSpawns has run.
	/// </summary>
	public void Start () 
	{
		stageNum = 1;
		// GameObject.FindWithTag returns null when no active object carries the tag. NextSection
		// later dereferences armsHolder, so the "ArmHolder" tag must be on an active object in the
		// scene.
		armsHolder = GameObject.FindWithTag("ArmHolder");
		mainCam = GameObject.FindWithTag("MainCamera");
		rightArm = GameObject.FindWithTag("HeroArmR");
		leftArm = GameObject.FindWithTag("HeroArmL");
		// The level comes from a static on AssetHolder rather than from this object, so the level
		// must be chosen before this Start runs.
		levelNum = AssetHolder.levelNumber;
		// Only x is replaced. The same start value appears in SetStageBar, so changing it here
		// alone would let the two drift apart.
		Vector3 barPosition = stageBar.transform.localPosition;
		barPosition.x = -0.09455438f;
		stageBar.transform.localPosition = barPosition;
		nextStage = ("Next Stage");
		waveNumber = 0;
	}

	/// <summary>
	/// Runs once per frame. It starts a spawn pick when allowed, checks the end of the stage, then
	/// refreshes the kill text, in that order.
	/// </summary>
	public void Update () 
	{
		// All three conditions are needed. beginSpawn is off between stages, numberSpawned <
		// maxSpawn caps live enemies, and spawnNum > 0 stops at the stage total. While a pick is
		// already running, the new coroutine returns at once because of selectingSpawn.
		if(beginSpawn == true && numberSpawned < maxSpawn && spawnNum > 0)
		StartCoroutine(SelectSpawn2());
		
		// nextCamSpot turns this into a one-time event per stage. Without it, NextSection would
		// run again every frame while kills stays equal to sectionKills, and stageNum would keep
		// climbing.
		if(kills == sectionKills && nextCamSpot == true)
		{
			// Stops the wave countdown before the stage changes, so it cannot run on during the
			// transition. ResetSpawns starts it again for the next stage.
			waveHolder.GetComponent<WaveTimer>().StopCountDown();
			beginSpawn = false;
			NextSection();
			// Cleared after NextSection returns; only ResetSpawns sets it back to true.
			nextCamSpot = false;
		}

		// Example: with 3 kills out of a 10-kill target the text reads "Kills 3/10".
		killsText.text = ("Kills " + kills + "/" + sectionKills);
	}
	
	/// <summary>
	/// Picks one random free point, waits a level-dependent delay, asks that point's spawner
	/// component for an enemy, then takes the point out of the pool and updates the counters. The
	/// lock in selectingSpawn keeps only one run of this body going, even though Update may start
	/// the coroutine every frame.
	/// </summary>
	public IEnumerator SelectSpawn2 ()
	{
		// Coroutines started while another one holds the lock skip the whole body and finish
		// immediately.
		if(selectingSpawn == false)
		{
			// StartCoroutine runs this code straight away, up to the first yield, so the lock is
			// set inside the same Update call. The next frame's coroutine therefore already sees
			// it.
			selectingSpawn = true;
			
			int spawnArrNum = 0;
			int waitNum = 0;
			
			// Random.Range with int arguments excludes the upper bound. Levels 1 to 3 wait 0 to 3
			// whole seconds, levels 4 to 6 wait 0 to 2, and level 7 and above wait 0 or 1, so
			// spawns come faster in later levels.
			if(levelNum < 4)
			waitNum = Random.Range(0, 4);
			
			if(levelNum >= 4 && levelNum < 7)
			waitNum = Random.Range(0, 3);
			
			if(levelNum >= 7)
			waitNum = Random.Range(0, 2);
			
				// The chosen index runs from 0 to length - 1, so the pool must hold at least one
				// point. Because numberSpawned stays below maxSpawn, and maxSpawn never exceeds
				// the stage's listed points, at least one point is free whenever Update starts a
				// pick.
				spawnArrNum = Random.Range(0, spawnArr.length); //this selcts a random number from the spawnArr array and sets it to the spawn array number
				spawnObj = (GameObject)spawnArr[spawnArrNum];

				// The point is chosen before the wait. A kill during the wait appends to the end
				// of spawnArr, which leaves spawnArrNum pointing at the same entry for the removal
				// below.
				yield return new WaitForSeconds(waitNum); //waits for the delay time
				
				// The point's tag chooses which spawner component to call. A point with none of
				// the four tags still leaves the pool and still counts as spawned, even though no
				// spawner method runs.
				if(spawnObj.tag == "popOut")
				{	
					SpawnStepOut spawnListScript = (SpawnStepOut)spawnObj.GetComponent(typeof(SpawnStepOut));
					spawnListScript.SelectEnemy();
				}

				if(spawnObj.tag == "popOutLeft")
				{	
					SpawnStepOut spawnListScript = (SpawnStepOut)spawnObj.GetComponent(typeof(SpawnStepOut));
					spawnListScript.SelectEnemy();
				}

				// Pop-up points use a separate SpawnPopUp component with its own SelectEnemy.
				if(spawnObj.tag == "popUp")
				{	
					SpawnPopUp spawnListScript = (SpawnPopUp)spawnObj.GetComponent(typeof(SpawnPopUp));
					spawnListScript.SelectEnemy();
				}

				// The runner point's component exposes SpawnEnemy rather than SelectEnemy.
				if(spawnObj.tag == "Runner")
				{	
					Spawnrunner spawnListScript = (Spawnrunner)spawnObj.GetComponent(typeof(Spawnrunner));
					spawnListScript.SpawnEnemy();
				}


				// Removing the point means no two live enemies share it. It comes back only when
				// RefillSpawnArray receives its name on the enemy's kill.
				spawnArr.RemoveAt(spawnArrNum); //removes the selected spawn object from the list so it cannot spawn again
				// The live count rises and the remaining count falls together, after the spawn
				// call, so Update's guard sees the new values on the next frame.
				numberSpawned++;
				spawnNum--;
				// Releasing the lock last lets the next frame's Update start the next pick.
				selectingSpawn = false;
		}
	}

	/// <summary>
	/// Advances to the next stage and starts the stage-clear effects: the shared stage statics, the
	/// clear animation, the camera move and the hide animations. It does not refill spawn points.
	/// beginSpawn stays false until ResetSpawns is called for the new stage.
	/// </summary>
	public void NextSection()
	{
		// Example: clearing stage 1 makes this 2, and the ArmHolder and HideScript coroutines and
		// the two statics all receive 2.
		stageNum ++;
		// The new stage number is pushed into static fields on WaveTimer and StageNumber, so those
		// classes read it without holding a reference to this object.
		WaveTimer.stageNumber = stageNum;
		StageNumber.stageNum = stageNum;
		stageClear.animation.Play();

		// Both coroutines are started on this MonoBehaviour, so they run alongside each other.
		// Neither is awaited before waveNumber is reset.
		StartCoroutine(armsHolder.GetComponent<ArmHolder>().MoveCam(stageNum));
		StartCoroutine(hideHolder.GetComponent<HideScript>().LoadHideAnimations(stageNum));
		// The next stage's first AddWave call will use the wave-0 numbers.
		waveNumber = 0;
	}

	/// <summary>
	/// Adds one wave of enemies to the current stage. It raises spawnNum and sectionKills by the
	/// same amount for the current level, stage and waveNumber, and resets maxSpawn from the number
	/// of free points. It then advances waveNumber, restarts the countdown and rescales the
	/// progress bar. A level or stage with no branch only advances waveNumber and restarts the
	/// timer and bar.
	/// </summary>
	public void AddWave()
	{

		// Stages 1 to 3 of level 1 all use the same numbers. Wave 0 adds 10, wave 1 adds 11, and
		// wave w from 2 on adds 12 + w.
		if(levelNum == 1)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					// maxSpawn is based on the free points now in spawnArr, not the stage's full
					// list. Example: stage 1 lists 9 points; with 3 held by live enemies the
					// length is 6, so wave 0 allows 4 live enemies while 3 are already alive.
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 10;
					sectionKills = sectionKills + 10;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 11;
					sectionKills = sectionKills + 11;
				}
				
				// Later waves allow every currently free point and grow with the wave. Example:
				// waveNumber 3 adds 12 + 3 = 15 to both spawnNum and sectionKills.
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 12 + waveNumber;
					sectionKills = sectionKills + 12 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 10;
					sectionKills = sectionKills + 10;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 11;
					sectionKills = sectionKills + 11;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 12 + waveNumber;
					sectionKills = sectionKills + 12 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 10;
					sectionKills = sectionKills + 10;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 11;
					sectionKills = sectionKills + 11;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 12 + waveNumber;
					sectionKills = sectionKills + 12 + waveNumber;
				}
			}
		}
		
		// Level 2 stage 1 uses 12, 13 and 13 + w. Stage 2 drops wave 0 and wave 1 to 11 and 12.
		// Stage 3 goes back to 12 and 13, and all three share 13 + w for later waves.
		if(levelNum == 2)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 12;
					sectionKills = sectionKills + 12;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 13;
					sectionKills = sectionKills + 13;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 13 + waveNumber;
					sectionKills = sectionKills + 13 + waveNumber;
				}
			}
			
			// Example for stage 2 at waveNumber 4: 13 + 4 = 17 more enemies to spawn and 17 more
			// kills needed.
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 11;
					sectionKills = sectionKills + 11;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 12;
					sectionKills = sectionKills + 12;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 13 + waveNumber;
					sectionKills = sectionKills + 13 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 12;
					sectionKills = sectionKills + 12;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 13;
					sectionKills = sectionKills + 13;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 13 + waveNumber;
					sectionKills = sectionKills + 13 + waveNumber;
				}
			}
		}
		
		// Level 3 stage 1 adds 13 on both of its first two waves. Stages 2 and 3 use 11, 12 and
		// 12, 13 respectively, and every stage uses 13 + w for later waves.
		if(levelNum == 3)
		{
			if(stageNum == 1)
			{
				// Waves 0 and 1 of stage 1 add the same 13; they differ only in maxSpawn, which is
				// length - 2 here and length - 1 on wave 1.
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 13;
					sectionKills = sectionKills + 13;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 13;
					sectionKills = sectionKills + 13;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 13 + waveNumber;
					sectionKills = sectionKills + 13 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 11;
					sectionKills = sectionKills + 11;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 12;
					sectionKills = sectionKills + 12;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 13 + waveNumber;
					sectionKills = sectionKills + 13 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 2;
					spawnNum = spawnNum + 12;
					sectionKills = sectionKills + 12;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 13;
					sectionKills = sectionKills + 13;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 13 + waveNumber;
					sectionKills = sectionKills + 13 + waveNumber;
				}
			}
		}
		
		// Levels 4 to 6 share one table across stages 1 to 4: wave 0 adds 15, wave 1 adds 17, and
		// wave w adds 17 + w. Example: waveNumber 2 adds 19.
		if(levelNum == 4)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					// From level 4 on, wave 0 already allows all but one free point, one more than
					// levels 1 to 3 allow on their first wave.
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 4)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
		}
		
		// Same numbers as level 4 for all four stages. A stage number above 4 matches no branch
		// and changes only waveNumber, the timer and the bar.
		if(levelNum == 5)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 4)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
		}
		
		// Level 6 again repeats the level 4 table for stages 1 to 4: 15, 17, then 17 + w.
		if(levelNum == 6)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
			
			if(stageNum == 4)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 15;
					sectionKills = sectionKills + 15;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 17;
					sectionKills = sectionKills + 17;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 17 + waveNumber;
					sectionKills = sectionKills + 17 + waveNumber;
				}
			}
		}
		
		// Levels 7 and 8 add one more enemy per wave than levels 4 to 6: wave 0 adds 16, wave 1
		// adds 18, and wave w adds 18 + w. Example: waveNumber 5 adds 23.
		if(levelNum == 7)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
			
			if(stageNum == 4)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
		}
		
		// Level 8 repeats level 7's numbers for stages 1 to 4. A levelNum outside 1 to 8 matches
		// no branch above.
		if(levelNum == 8)
		{
			if(stageNum == 1)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
			
			if(stageNum == 2)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
			
			if(stageNum == 3)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
			
			if(stageNum == 4)
			{
				if(waveNumber == 0)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 16;
					sectionKills = sectionKills + 16;
				}
				
				if(waveNumber == 1)
				{
					maxSpawn = spawnArr.length - 1;
					spawnNum = spawnNum + 18;
					sectionKills = sectionKills + 18;
				}
				
				if(waveNumber > 1)
				{
					maxSpawn = spawnArr.length;
					spawnNum = spawnNum + 18 + waveNumber;
					sectionKills = sectionKills + 18 + waveNumber;
				}
			}
		}

		// Incremented after the table lookup, so the first call in a stage uses the wave-0 numbers
		// and the next uses wave 1.
		waveNumber++;
		// Restarts the wave timer for the wave just added, the same call ResetSpawns makes at the
		// start of a stage.
		waveHolder.GetComponent<WaveTimer>().StartCountDown();
		// Must come after sectionKills has been raised, so the bar's step is spread over the new
		// number of remaining kills.
		SetStageBar();
	}

	/// <summary>
	/// Records one kill and puts the named spawn point back into the pool. It advances the bar,
	/// lowers the live count so Update may spawn again, and appends the point whose name matches
	/// sSpot. The names must match exactly. An unknown name still counts the kill but returns no
	/// point, which leaves the pool one short for the rest of the stage.
	/// </summary>
	public void RefillSpawnArray(string sSpot)
	{
		// Counting the kill here is what lets Update's exact check against sectionKills end the
		// stage.
		kills++;
		// Each kill moves the bar by the step SetStageBar worked out. Example: with 10 kills to go
		// the step is 0.01171776, so ten kills move the bar 0.1171776 in total.
		Vector3 barPosition = stageBar.transform.localPosition;
		barPosition.x += barProgress;
		stageBar.transform.localPosition = barPosition;
		// Freeing a live slot lets Update start a new pick on the next frame if spawnNum is still
		// above 0.
		numberSpawned--;

		// The names are distinct, so at most one of these comparisons matches, and the point is
		// appended to the end of spawnArr.
		if(sSpot == "SpawnPopUp01") spawnArr.Add(spawnPointPopUp1);

		if(sSpot == "SpawnPopUp02") spawnArr.Add(spawnPointPopUp2);

		if(sSpot == "SpawnPopUp03") spawnArr.Add(spawnPointPopUp3);

		if(sSpot == "SpawnPopUp04") spawnArr.Add(spawnPointPopUp4);

		if(sSpot == "SpawnPopUp05") spawnArr.Add(spawnPointPopUp5);

		if(sSpot == "SpawnPopUp06") spawnArr.Add(spawnPointPopUp6);



		// Step-out kills come back as "SpawnStepOut01" to "SpawnStepOut04", with two-digit
		// numbers.
		if(sSpot == "SpawnStepOut01") spawnArr.Add(spawnPointStepOut1);

		if(sSpot == "SpawnStepOut02") spawnArr.Add(spawnPointStepOut2);

		if(sSpot == "SpawnStepOut03") spawnArr.Add(spawnPointStepOut3);

		if(sSpot == "SpawnStepOut04") spawnArr.Add(spawnPointStepOut4);



		// Left step-out names carry "Left" before the number; without it a left point would be
		// mistaken for its right-hand counterpart.
		if(sSpot == "SpawnStepOutLeft01") spawnArr.Add(spawnPointStepOutLeft1);

		if(sSpot == "SpawnStepOutLeft02") spawnArr.Add(spawnPointStepOutLeft2);

		if(sSpot == "SpawnStepOutLeft03") spawnArr.Add(spawnPointStepOutLeft3);

		if(sSpot == "SpawnStepOutLeft04") spawnArr.Add(spawnPointStepOutLeft4);



		// The single runner point has no number in its name.
		if(sSpot == "SpawnRunner") spawnArr.Add(spawnPointRunner);
	}

	/// <summary>
	/// Prepares the current stage of level lNum. It empties the pools, places the spawn points this
	/// stage uses, lists them in spawnArr and sets the enemy count, live cap and kill target. It
	/// then re-arms the spawning and end-of-stage flags, rescales the bar and starts the wave
	/// timer. The stage comes from the stageNum field, so NextSection or Start must have set it
	/// first.
	/// </summary>
	public void ResetSpawns(int lNum)
	{
		// Clearing first drops any points still held from the previous stage, so only the new
		// stage's points can be picked.
		spawnArr.Clear();
		enemyNameArr.Clear();
		spawnPopUpArr.Clear();
		spawnRunnerArr.Clear();

		// Level 1 has branches for stages 1 to 3 only. A stage with no branch leaves spawnArr
		// empty and the flags unchanged, but still resets the bar and starts the timer.
		if(lNum == 1) //level one
		{
			// Stage 1 lists 9 points, needs 10 spawns and kills, and caps live enemies at 5, so at
			// least 4 points stay free at any time.
			if(stageNum == 1)
			{
				// Position and rotation are set in world space. The scale is reset to 1 as well,
				// so each point is fully placed whatever stage it was used in before.
				spawnPointStepOut1.transform.position = new Vector3(7.610000f, 0.020000f, 5.960000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 297.380000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position = new Vector3(5.000000f, 0.080000f, 6.100000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 78.900000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position = new Vector3(4.540000f, 0.090000f, 6.040000f);
				spawnPointStepOutLeft2.transform.eulerAngles = new Vector3(0.000000f, 73.200000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position = new Vector3(6.130000f, 0.100000f, 5.970000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 269.770000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position = new Vector3(5.190000f, 0.880000f, 6.020000f);
				spawnPointStepOut3.transform.eulerAngles = new Vector3(3.740000f, 254.600000f, 0.000000f);
				spawnPointStepOut3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position = new Vector3(5.970000f, 0.880000f, 6.060000f);
				spawnPointStepOut4.transform.eulerAngles = new Vector3(3.510000f, 268.470000f, 0.600000f);
				spawnPointStepOut4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position = new Vector3(6.540000f, 0.000000f, 6.240000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, -168.000000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position = new Vector3(7.350000f, 0.830000f, 6.070000f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 200.000000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				// The runner alone is placed with local coordinates, so its final world position
				// also depends on wherever its parent sits.
				spawnPointRunner.transform.localPosition = new Vector3(4.670000f, 0.110000f, 4.250000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 90.310000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				// Only these points can be picked this stage. Any other spawn-point object keeps
				// its previous transform but is never chosen.
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointPopUp1, spawnPointPopUp2, spawnPointRunner);

				// The kill target equals the spawn count, so the stage ends when every enemy
				// spawned in it has been killed, unless AddWave raises both.
				spawnNum = 10;
				sectionKills = spawnNum;
				kills = 0;

				// These five assignments undo the end-of-stage state Update left behind. Spawning
				// resumes, the end check is re-armed, the live count is zeroed and any leftover
				// lock is released.
				nextCamSpot = true;
				maxSpawn = 5;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// Stage 2 also lists 9 points but allows 6 live enemies, still 10 in total.
			if(stageNum == 2)
			{
				spawnPointStepOut1.transform.position = new Vector3(4.080000f, 0.020000f, 5.950000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 261.874000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position = new Vector3(4.020000f, 1.100000f, 6.030000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(6.000000f, 176.030000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position = new Vector3(2.720000f, 0.020000f, 5.990000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 240.910000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position = new Vector3(3.590000f, 1.080000f, 5.980000f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(6.260000f, 172.690000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp3.transform.position = new Vector3(2.470000f, 0.830000f, 6.050000f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(6.560000f, 154.720000f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position = new Vector3(1.110000f, 0.060000f, 5.900000f);
				spawnPointStepOut3.transform.eulerAngles = new Vector3(0.000000f, 220.160000f, 0.000000f);
				spawnPointStepOut3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position = new Vector3(1.560000f, 0.060000f, 6.050000f);
				spawnPointStepOut4.transform.eulerAngles = new Vector3(0.000000f, -135.170000f, 0.000000f);
				spawnPointStepOut4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position = new Vector3(1.190000f, 1.110000f, 5.290000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 44.530000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointRunner.transform.localPosition = new Vector3(2.580000f, 0.100000f, 3.700000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 69.280000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointRunner, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointStepOutLeft1);

				spawnNum = 10;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 6;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// Stage 3 lists 10 points, including StepOutLeft2, and allows 7 live enemies out of 10
			// to spawn.
			if(stageNum == 3)
			{
				spawnPointPopUp1.transform.position = new Vector3(-2.790000f, 0.003000f, 0.890000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 96.620000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position = new Vector3(-2.010000f, 0.003000f, 2.350000f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, -235.920000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp3.transform.position = new Vector3(-1.100000f, 0.290000f, 2.270000f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 131.210000f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut1.transform.position = new Vector3(-2.380000f, 0.049000f, 1.790000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, -166.090000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position = new Vector3(-2.100000f, 0.049000f, 2.130000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, -158.210000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position = new Vector3(-1.280000f, 0.003000f, 2.270000f);
				spawnPointStepOut3.transform.eulerAngles = new Vector3(0.000000f, -145.770000f, 0.000000f);
				spawnPointStepOut3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position = new Vector3(-5.830000f, 0.910000f, 4.030000f);
				spawnPointStepOut4.transform.eulerAngles = new Vector3(0.000000f, 201.430000f, 0.000000f);
				spawnPointStepOut4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position = new Vector3(-6.490000f, 0.015000f, 1.800000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 18.570000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position = new Vector3(-5.830000f, 0.910000f, 2.660000f);
				spawnPointStepOutLeft2.transform.eulerAngles = new Vector3(0.000000f, 15.370000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition = new Vector3(-3.270000f, 0.003000f, 0.700000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 29.670000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointRunner);	

				// The only place that changes nextStage after Start.
				nextStage = ("Final Stage");
				
				spawnNum = 10;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 7;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
		}
		
		// Level 2 defines stages 1 to 3, with different point sets and counts per stage.
		if(lNum == 2) //level two
		{
			// 8 points, 12 enemies and a cap of 6, so at least 2 points stay free.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position = new Vector3(6.200000f, 0.020000f, 6.540000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 266.860000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position = new Vector3(4.960000f, 0.900000f, 6.430000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 256.390000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position = new Vector3(4.350000f, 0.020000f, 6.440000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 67.030000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position = new Vector3(5.600000f, 1.110000f, 6.570000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 180.000000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position = new Vector3(6.300000f, 1.110000f, 6.570000f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 180.000000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position = new Vector3(6.890000f, 0.160000f, 6.740000f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 201.900000f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position = new Vector3(8.020000f, 0.324000f, 6.750000f);
				spawnPointPopUp4.transform.eulerAngles = new Vector3(0.000000f, 201.900000f, 0.000000f);
				spawnPointPopUp4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition = new Vector3(4.780000f, 0.007000f, 4.620000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 101.670000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOutLeft1, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);

				spawnNum = 12;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 6;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// The smallest set in level 2: 5 points, no runner, 10 enemies and a cap of 4. The
			// runner point is not moved and is not in the pool.
			if(stageNum == 2)
			{
				spawnPointStepOut1.transform.position = new Vector3(4.860000f, 0.000000f, 3.610000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 27.810000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position = new Vector3(8.300000f, 1.200000f, 4.300000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 354.160000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position = new Vector3(8.260000f, 1.200000f, 6.050000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 167.930000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position = new Vector3(7.610000f, 0.020000f, 5.310000f);
				spawnPointStepOutLeft2.transform.eulerAngles = new Vector3(0.000000f, 167.930000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position = new Vector3(8.100000f, 0.000000f, 3.700000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, -75.900000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointPopUp1);
				
				spawnNum = 10;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 4;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// 9 points with three left step-outs, 12 enemies and a cap of 7.
			if(stageNum == 3)
			{
				spawnPointStepOut1.transform.position = new Vector3(10.700000f, 0.000000f, 1.860000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 47.840000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position = new Vector3(14.270000f, 0.970000f, -1.670000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 40.260000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position = new Vector3(14.270000f, 0.030000f, -0.430000f);
				spawnPointStepOut3.transform.eulerAngles = new Vector3(0.000000f, 38.910000f, 0.000000f);
				spawnPointStepOut3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position = new Vector3(14.270000f, 0.180000f, 0.820000f);
				spawnPointStepOut4.transform.eulerAngles = new Vector3(0.000000f, 33.520000f, 0.000000f);
				spawnPointStepOut4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position = new Vector3(14.270000f, 0.180000f, 2.250000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 199.230000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position = new Vector3(14.280000f, 0.900000f, 2.130000f);
				spawnPointStepOutLeft2.transform.eulerAngles = new Vector3(0.000000f, 199.230000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft3.transform.position = new Vector3(14.280000f, 0.900000f, 1.360000f);
				spawnPointStepOutLeft3.transform.eulerAngles = new Vector3(0.000000f, 210.080000f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position = new Vector3(14.280000f, 1.100000f, 0.060000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 303.040000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition = new Vector3(12.750000f, 0.007000f, 3.530000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 218.760000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3, spawnPointPopUp1, spawnPointRunner);
				
				spawnNum = 12;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 7;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
		}
		
		// Level 3 defines stages 1 to 3. Spawn totals rise from 13 to 15.
		if(lNum == 3) //level three
		{
			// 9 points, 13 enemies, cap 7; two right and two left step-outs with four pop-ups.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position = new Vector3(8.500000f, 0.050000f, 8.140000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 239.390000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position = new Vector3(8.050000f, 0.050000f, 7.830000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 228.380000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position = new Vector3(9.240000f, 0.000000f, 5.340000f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 36.430000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position = new Vector3(9.600000f, 0.000000f, 7.950000f);
				spawnPointStepOutLeft2.transform.eulerAngles = new Vector3(0.000000f, 76.920000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position = new Vector3(7.760000f, 0.033000f, 7.150000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 126.300000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position = new Vector3(7.630000f, 0.316000f, 6.890000f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 123.310000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position = new Vector3(9.020000f, 0.353000f, 8.110000f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 159.400000f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position = new Vector3(9.600000f, 0.540000f, 7.580000f);
				spawnPointPopUp4.transform.eulerAngles = new Vector3(0.000000f, 166.400000f, 0.000000f);
				spawnPointPopUp4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition = new Vector3(8.370000f, 0.000000f, 5.870000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 65.600000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);

				spawnNum = 13;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 7;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// No left step-outs here: 4 step-outs, 4 pop-ups and the runner make 9 points, with 13
			// enemies and a cap of 7.
			if(stageNum == 2)
			{
				spawnPointStepOut1.transform.position = new Vector3(10.110000f, 0.000000f, 9.610000f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 257.160000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position = new Vector3(8.690000f, 0.000000f, 12.300000f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 246.900000f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position = new Vector3(7.980000f, 0.030000f, 10.570000f);
				spawnPointStepOut3.transform.eulerAngles = new Vector3(0.000000f, 232.630000f, 0.000000f);
				spawnPointStepOut3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position = new Vector3(7.140000f, 0.000000f, 10.940000f);
				spawnPointStepOut4.transform.eulerAngles = new Vector3(0.000000f, 221.790000f, 0.000000f);
				spawnPointStepOut4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position = new Vector3(8.290000f, 0.270000f, 10.460000f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 139.240000f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position = new Vector3(7.400000f, 0.810000f, 11.440000f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 139.240000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position = new Vector3(7.840000f, 0.810000f, 11.390000f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 139.240000f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position = new Vector3(8.456864f, 0.8285294f, 11.407720f);
				spawnPointPopUp4.transform.eulerAngles = new Vector3(0.000000f, 149.648500f, 0.000000f);
				spawnPointPopUp4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition = new Vector3(8.820000f, 0.000000f, 8.330000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 60.180000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);

				spawnNum = 13;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 7;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// 7 points, 15 enemies and a cap of 6, so only one point is ever sure to be free.
			if(stageNum == 3)
			{
				spawnPointStepOut1.transform.position = new Vector3(13.281260f, 0.04155457f, 11.401010f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 288.891200f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position = new Vector3(11.337560f, 0.000000f, 11.412490f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 257.331800f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position = new Vector3(10.893850f, 0.2098224f, 11.575890f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 165.542900f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position = new Vector3(11.800700f, 0.2845019f, 10.961490f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 182.424600f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp3.transform.position = new Vector3(12.125460f, 0.2708767f, 11.069940f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 184.464000f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp4.transform.position = new Vector3(12.536470f, 0.000000f, 11.485160f);
				spawnPointPopUp4.transform.eulerAngles = new Vector3(0.000000f, 192.262000f, 0.000000f);
				spawnPointPopUp4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointRunner.transform.localPosition = new Vector3(11.010000f, 0.000000f, 10.090000f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 104.200000f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 6;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
		}
		
		// Level 4 is the first with a stage 4 branch; every stage spawns 15 with a cap of 8.
		if(lNum == 4) //level four
		{
			// 10 points, 15 enemies and a cap of 8.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position = new Vector3(7.845971f, 0.04041994f, 8.659129f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 218.318000f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position = new Vector3(4.781654f, 0.8852869f, 11.014210f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 213.386500f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position = new Vector3(4.706806f, 0.1161442f, 10.650390f);
				spawnPointStepOut3.transform.eulerAngles = new Vector3(0.000000f, 210.672300f, 0.000000f);
				spawnPointStepOut3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position = new Vector3(4.740441f, 0.1161442f, 7.945885f);
				spawnPointStepOut4.transform.eulerAngles = new Vector3(0.000000f, 194.452000f, 0.000000f);
				spawnPointStepOut4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position = new Vector3(4.752464f, 0.1161442f, 8.679701f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 23.773430f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position = new Vector3(4.845677f, 1.130224f, 11.600950f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 128.592500f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position = new Vector3(7.937726f, 0.302861f, 8.765906f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 135.472000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position = new Vector3(5.661263f, 0.08936834f, 8.971651f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 114.891300f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position = new Vector3(6.547095f, 0.0282858f, 6.724254f);
				spawnPointPopUp4.transform.eulerAngles = new Vector3(0.000000f, 88.881710f, 0.000000f);
				spawnPointPopUp4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition = new Vector3(7.430212f, 0.000000f, 6.217210f);
				spawnPointRunner.transform.localEulerAngles = new Vector3(0.000000f, 35.011980f, 0.000000f);
				spawnPointRunner.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);

				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// The only stage that uses all six pop-up points: 10 points in all, no runner.
			if(stageNum == 2)
			{

				spawnPointStepOut1.transform.position = new Vector3(10.363420f, 0.9344692f,  8.731126f);
				spawnPointStepOut1.transform.eulerAngles = new Vector3(0.000000f, 355.520300f, 0.000000f);
				spawnPointStepOut1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position = new Vector3(10.392230f,  0.8173546f, 11.360380f);
				spawnPointStepOut2.transform.eulerAngles = new Vector3(0.000000f, 329.742100f, 0.000000f);
				spawnPointStepOut2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				

				spawnPointStepOutLeft1.transform.position = new Vector3(10.355460f, 0.9344692f, 10.592820f);
				spawnPointStepOutLeft1.transform.eulerAngles = new Vector3(0.000000f, 155.698000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position = new Vector3(10.355460f,  0.8173546f, 12.527300f);
				spawnPointStepOutLeft2.transform.eulerAngles = new Vector3(0.000000f, 142.387100f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position = new Vector3(10.467780f, 1.780206f, 12.498620f);
				spawnPointPopUp1.transform.eulerAngles = new Vector3(0.000000f, 236.550600f, 0.000000f);
				spawnPointPopUp1.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position = new Vector3(10.467780f, 1.780206f, 11.593740f);
				spawnPointPopUp2.transform.eulerAngles = new Vector3(0.000000f, 240.010000f, 0.000000f);
				spawnPointPopUp2.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position = new Vector3(10.414790f, 1.709526f, 10.595030f);
				spawnPointPopUp3.transform.eulerAngles = new Vector3(0.000000f, 252.905900f, 0.000000f);
				spawnPointPopUp3.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position = new Vector3(10.414790f, 1.709526f, 10.198760f);
				spawnPointPopUp4.transform.eulerAngles = new Vector3(0.000000f, 252.905900f, 0.000000f);
				spawnPointPopUp4.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp5.transform.position = new Vector3(10.387510f, 1.521805f,  9.323030f);
				spawnPointPopUp5.transform.eulerAngles = new Vector3(0.000000f, 262.118300f, 0.000000f);
				spawnPointPopUp5.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp6.transform.position = new Vector3(10.387510f, 1.521805f,  8.967978f);
				spawnPointPopUp6.transform.eulerAngles = new Vector3(0.000000f, 262.118300f, 0.000000f);
				spawnPointPopUp6.transform.localScale = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOutLeft1, spawnPointStepOutLeft2,
				            spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointPopUp5, spawnPointPopUp6);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 10 points including three left step-outs and the runner, 15 enemies, cap 8.
			if(stageNum == 3)
			{

				spawnPointStepOut1.transform.position  = new Vector3(4.773644f, 0.1050408f, 11.088080f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 191.540200f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(4.730483f, 0.8434166f,  10.164170f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 173.184200f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(4.773052f, 0.9034587f, 13.480980f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 210.469200f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(4.773052f, 0.01466906f, 13.480980f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 210.469200f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(4.809479f, 0.01466906f,  11.656530f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 20.146790f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(4.764190f,  0.1050408f, 9.576123f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 357.483200f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft3.transform.position  = new Vector3(4.730000f, 0.840000f,  10.474970f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 3.271321f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(4.846672f, 1.104137f, 11.683180f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 101.470000f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position  = new Vector3(4.972175f, 0.08496952f, 10.372120f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 89.029920f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(6.800000f, 0.000000f, 9.640000f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 21.460000f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointRunner);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// spawnArr gets 9 points here, while the cap stays 8, so one point is always free.
			if(stageNum == 4)
			{
				spawnPointStepOut1.transform.position  = new Vector3(10.219700f, 0.02544785f, 17.641650f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 310.289500f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(7.521694f, 0.000000f, 14.314970f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 304.147000f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(6.597506f, 0.8008206f, 17.108010f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 275.511100f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(8.717993f, 0.03338051f, 17.897580f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 289.966300f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(5.563086f, 0.000000f, 15.026990f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 92.689180f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(6.079307f, 0.07105196f, 17.136440f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 93.774170f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft3.transform.position  = new Vector3(9.172701f, 0.05842066f, 17.731280f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 126.386900f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft4.transform.position  = new Vector3(9.126291f, 1.204113f, 18.808930f);
				spawnPointStepOutLeft4.transform.eulerAngles  = new Vector3(0.000000f, 126.386900f, 0.000000f);
				spawnPointStepOutLeft4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(6.594820f, 0.01190341f, 16.499120f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 193.320500f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(7.236545f, 0.000000f, 17.515660f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 142.199200f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointPopUp1, spawnPointRunner);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
		}
		
		// Level 5 defines stages 1 to 4, with a smaller stage 2.
		if(lNum == 5) //level five
		{
			
			// 9 points, 15 enemies, cap 8, leaving at least one free point.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position  = new Vector3(2.193639f, 0.02637991f, 5.463650f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 210.206800f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(-0.9962417f, 0.04461718f, 6.751785f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 207.017900f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(-0.8535656f, 0.09508553f, 4.605718f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 188.762100f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(-0.8812271f, 0.8281274f, 4.426250f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 187.150600f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(-0.8672929f,  0.8281274f,3.237004f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 353.953600f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(-0.8027418f,  0.1067529f, 3.094426f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 352.330000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft3.transform.position  = new Vector3(2.391747f, 0.000000f, 3.179025f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 343.507900f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(-0.7303144f,  0.000000f, 5.288843f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 103.380200f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(0.8931552f, 0.000000f, 2.791200f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 18.591010f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3, spawnPointPopUp1, spawnPointRunner);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 5 points with no runner, 10 enemies and a cap of 5; with all five held the pool is
			// empty, and Update waits because numberSpawned equals maxSpawn.
			if(stageNum == 2)
			{
				
				spawnPointStepOut1.transform.position  = new Vector3(-3.424816f, 0.000000f, 5.310443f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 177.958200f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(-6.298343f, 0.8961399f, 5.805954f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 182.271500f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				
				spawnPointStepOutLeft1.transform.position  = new Vector3(-2.329704f, 0.000000f,4.808776f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 349.348400f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(-3.062666f,  0.3072925f,5.451689f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 95.147130f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position  = new Vector3(-4.156971f, 0.5426385f, 5.073223f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 86.226010f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOutLeft1, spawnPointPopUp1, spawnPointPopUp2);
				
				spawnNum = 10;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 5;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// 9 points with all four left step-outs, 15 enemies and a cap of 7.
			if(stageNum == 3)
			{
				spawnPointStepOut1.transform.position  = new Vector3(-6.216606f, 0.07958641f,  6.747051f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 200.496200f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(-5.453961f,  0.000000f, 8.844660f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 236.130500f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(-6.351971f, 0.9026423f,  8.832219f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 229.524400f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(-6.795175f, 0.01550066f, 8.633071f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 45.430450f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(-8.206962f, 0.01550066f, 8.812914f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 45.430450f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft3.transform.position  = new Vector3(-6.184787f,  0.015000f,6.960402f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 34.719620f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft4.transform.position  = new Vector3(-5.315937f,  0.015000f, 5.786132f);
				spawnPointStepOutLeft4.transform.eulerAngles  = new Vector3(0.000000f, 15.554500f, 0.000000f);
				spawnPointStepOutLeft4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(-5.248346f,  0.519569f, 8.816898f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 151.597200f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(-5.922578f, 0.015000f, 5.988714f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 41.914650f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3, spawnPointStepOutLeft4, spawnPointPopUp1,
				             spawnPointRunner);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 7;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 10 points with no runner, 15 enemies and a cap of 8.
			if(stageNum == 4)
			{

				spawnPointStepOut1.transform.position  = new Vector3(-6.279405f, 0.000000f, 8.165138f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 221.627300f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(-8.029940f, 0.000000f, 9.091856f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 219.010100f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(-8.288787f, 0.000000f, 8.706433f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 205.775500f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(-9.322305f, 0.000000f, 7.710376f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 182.285900f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(-9.322566f, 0.000000f, 7.060999f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 359.315000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(-9.630164f, 0.0263809f,8.385679f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 16.179740f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(-9.896433f, 0.9752803f,  7.357248f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 90.000010f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position  = new Vector3(-9.896433f, 0.9752803f, 7.753474f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 90.000010f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp3.transform.position  = new Vector3(-9.896433f, 0.9752803f, 8.250744f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f, 99.264110f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp4.transform.position  = new Vector3(-8.859118f, 0.01694715f, 7.867754f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f, 99.264110f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3,
				             spawnPointPopUp4);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
		}
		
		// Level 6 spawns 16 in every stage, with caps of 8, 8, 6 and 8.
		if(lNum == 6) //level six
		{
			// 10 points with no runner, 16 enemies and a cap of 8.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position  = new Vector3(7.147245f, 0.2452496f, 3.851499f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 315.119600f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(8.195639f, 1.188722f, 2.326031f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 341.964400f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(8.190556f, 1.188722f, 1.122692f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 353.110100f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(8.190556f, 0.09411323f, 2.328025f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 337.226900f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(8.183917f, 0.8530303f,5.356690f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 134.648800f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(8.183917f, 0.8530303f,3.958971f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 150.701900f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(8.280505f,  1.513674f,5.057388f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 232.586600f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(8.280505f,  1.700537f, 3.713310f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 241.912100f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(7.360789f,  1.170092f, 2.571823f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f, 245.569100f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(7.330267f,  0.4974798f, 3.466533f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f, 231.787200f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4);
				
				spawnNum = 16;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 11 points, the largest set so far; some points here carry a non-zero x or z
			// rotation.
			if(stageNum == 2)
			{
				spawnPointStepOut1.transform.position  = new Vector3(8.294883f, 0.856683f, 4.857738f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 321.035000f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(7.603980f, 0.856683f, 5.733563f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 304.965700f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(7.636926f, 0.01208508f, 5.723891f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 304.965700f, 353.215500f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(6.470037f, 0.07060786f, 5.684972f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 296.827200f,348.802300f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(5.053715f,  0.07060786f, 5.844953f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(2.134434f, 108.487400f, 4.335685f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(5.203860f,  0.838606f, 5.794752f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 108.487400f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft3.transform.position  = new Vector3(5.929147f, 0.838606f, 5.794752f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 118.135200f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(6.537486f,  1.815218f, 5.700000f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 206.893600f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(6.976540f,  1.530296f, 5.709623f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 215.062700f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(7.499979f,  1.530296f, 5.738422f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f, 215.062700f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(8.228802f,  1.526281f, 5.325768f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f, 235.173800f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4);
				
				spawnNum = 16;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 8 points, 16 enemies and a cap of 6, so at least 2 points stay free.
			if(stageNum == 3)
			{
				spawnPointStepOut1.transform.position  = new Vector3(4.391516f, 0.00684382f, 5.755573f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 260.810700f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(3.116232f, 0.00684382f, 5.755573f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 249.094800f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(2.541836f, 0.9072917f,5.755573f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 64.084850f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(1.260113f, 0.01375312f,5.755573f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 53.879600f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(2.835802f, 0.01556826f, 2.580154f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 53.699570f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(1.888094f,  1.105241f, 5.782034f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 143.002400f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(3.836478f,  1.105241f, 5.782034f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 171.824100f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(2.289297f, 0.01556826f, 3.078847f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 72.853300f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3, spawnPointPopUp1, spawnPointPopUp2, spawnPointRunner);
				
				spawnNum = 16;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 6;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}

			// 11 points including all four left step-outs and the runner, 16 enemies, cap 8.
			if(stageNum == 4)
			{
				spawnPointStepOut1.transform.position  = new Vector3(-0.7190682f, 0.000000f, 4.351340f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 210.274600f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(-3.715107f, 0.8883682f, 5.457846f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 202.692900f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(-3.810938f, 1.209034f, 3.092522f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 175.572400f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position  = new Vector3(-3.810938f, 0.09955955f, 3.092522f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 181.158600f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(-3.809213f, 1.209034f, 1.991743f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 351.863700f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(-3.827399f,  0.07712536f, 1.995486f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 352.920300f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(-3.799418f,  0.008000f, 3.725826f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 9.174820f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft4.transform.position  = new Vector3(-3.727720f, 0.008322835f, 4.988460f);
				spawnPointStepOutLeft4.transform.eulerAngles  = new Vector3(0.000000f, 23.644690f, 0.000000f);
				spawnPointStepOutLeft4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(-3.710335f,  1.537512f, 6.205087f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 123.041500f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(-3.710335f,  1.094771f, 4.046345f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 99.323100f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(-1.420026f, 0.000000f, 2.089535f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 29.470750f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3, spawnPointStepOutLeft4,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointRunner);
				
				spawnNum = 16;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
		}
		
		// Level 7 raises the caps to 10 or 11 on most stages, closer to the number of points
		// listed.
		if(lNum == 7) //level seven
		{
			// 11 points and a cap of 11. Every point can be held at once, and Update's cap check
			// is what stops a pick when all are taken.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position  = new Vector3(0.260874f, 0.000000f, 7.385297f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f,43.533020f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut2.transform.position  = new Vector3(-2.500418f,  0.3185086f, 8.828326f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f,48.527260f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut3.transform.position  = new Vector3(-4.145109f,  0.01333028f, 7.589157f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f,73.844580f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOut4.transform.position  = new Vector3(-5.139379f, 0.000000f, 10.654300f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f,81.313670f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft1.transform.position  = new Vector3(-3.207391f,  0.000000f, 8.425982f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f,243.481000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointStepOutLeft2.transform.position  = new Vector3(-4.389462f,  0.000000f, 7.250924f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f,262.525100f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp1.transform.position  = new Vector3(-1.467857f,  0.000000f, 8.683295f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f,315.474600f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp2.transform.position  = new Vector3(-2.749110f,  0.537971f, 8.640530f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f,326.635500f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnPointPopUp3.transform.position  = new Vector3(-1.974140f, 0.1392946f, 8.775958f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f, 315.395600f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(-2.993389f,  0.5340157f, 8.609480f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f, 327.496900f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(-3.139300f,   0.000000f,  11.047540f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 240.257900f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);
				
				spawnNum = 17;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 11;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 8 points with a single right step-out and no runner, 17 enemies, cap 8.
			if(stageNum == 2)
			{

				spawnPointStepOut1.transform.position  = new Vector3(-6.3941570f, 0.000000f, 4.649209f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 116.721900f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(-4.3320840f,  0.000000f, 3.685310f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f,264.788000f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(-4.6183930f,  0.000000f, 1.403449f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f,270.959000f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(-4.830059f,  0.000000f, 0.8847776f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 278.128100f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(-4.515007f,   0.3147925f,  1.397450f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f,  354.047600f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(-4.882946f,  0.8381305f, 0.3287041f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f,  357.790600f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(-6.888088f,   0.5473055f,  0.8505647f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f,  20.748310f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(-6.960078f,  0.2206928f,  1.940297f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f,  20.748310f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4);
				
				spawnNum = 17;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 8;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 11 points, 18 enemies and a cap of 10.
			if(stageNum == 3)
			{

				spawnPointStepOut1.transform.position  = new Vector3(-9.690726f,  0.05265352f,  1.079554f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 121.835900f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(-9.737832f,  0.7900997f, 0.437670f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 121.835900f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(-9.373115f,  0.000000f, 0.0280046500f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 112.251300f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position  = new Vector3(-6.712534f,  0.000000f, 0.568550600f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 89.481720f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(-5.835048f,   0.000000f, -0.06293786f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f,  261.537400f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(-5.775363f,  0.000000f,  1.891931f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 255.749200f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(-5.834908f,  0.8467634f, 0.391770400f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f,  349.622600f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(-7.024530f,  0.215393800f, 1.900498f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f,  5.463530f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(-7.496098f,  0.200584000f, 1.574920f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f,  10.502190f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(-9.584425f, 0.076051950f,  0.14034060f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f,  30.399000f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(-5.926102f,  0.000000f, 2.861023f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 285.076500f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);
				
				spawnNum = 18;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 10;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 11 points, 18 enemies, cap 10; some pop-up points here are tilted on x and z as well
			// as turned.
			if(stageNum == 4)
			{

				spawnPointStepOut1.transform.position  = new Vector3(-2.677752f,  0.000000f, 1.244215f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 356.438400f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(-4.231656f,  0.000000f, 3.469794f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 333.292700f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(-4.148665f,  2.090077f, 2.587214f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 341.719700f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(-4.257044f,  2.090077f,  3.356904f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f,  162.264100f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(-5.807321f,  0.000000f, 5.429849f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f,  134.180900f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(-4.263364f,  0.000000f,  4.046153f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f,  158.885400f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft4.transform.position  = new Vector3(-4.263364f,  0.000000f, 2.101135f);
				spawnPointStepOutLeft4.transform.eulerAngles  = new Vector3(0.000000f,176.646600f, 0.000000f);
				spawnPointStepOutLeft4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(-4.583468f,  0.000000f,  2.680165f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(353.204800f,  250.137800f, -6.448601f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(-4.920994f,  0.286054400f, 4.713430f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(353.691800f,  228.221900f, 2.531153f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(-4.796398f,  0.014852690f,  5.172737f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(353.691800f,  228.221900f, 2.531153f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(-4.715857f,  0.260742800f, 5.498916f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(353.691800f,  228.221900f, 2.531153f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointStepOutLeft4, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4);
				
				spawnNum = 18;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 10;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;

				// Runs only in this final stage of level 7, after the counters are set and before
				// the shared SetStageBar and timer calls.
				levelHolder.GetComponent<ColliderSwitch>().DeleteColliderHouse07();
			}
		}
		
		// Level 8 defines stages 1 to 4, with the largest spawn totals of any level, up to 20.
		if(lNum == 8) //level eight
		{
			// 8 points, 14 enemies and a cap of 6.
			if(stageNum == 1)
			{
				spawnPointStepOut1.transform.position  = new Vector3(-2.882991f,  0.05189973f, 3.576984f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 22.415800f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(-2.230232f,  0.000000f,  3.679890f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f,  15.443180f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(-1.048121f,  0.0215953600f,  5.287774f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f,  354.956500f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(-0.6356809f,  0.0215953600f,  6.615917f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f,  166.742400f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(-2.946124f,  0.049547230f, 7.198905f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f,  156.694400f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(-1.001443f,  0.544400600f,  6.817140f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 251.440000f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(-1.174888f,  0.000000f,  6.029027f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f,  261.635000f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(-2.190628f,  0.000000f, 7.223320f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 180.000000f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointPopUp1, spawnPointPopUp2,
				             spawnPointRunner);
				
				spawnNum = 14;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 6;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			
			}
			
			// The largest set in this class: 12 points, 19 enemies and a cap of 11.
			if(stageNum == 2)
			{
				spawnPointStepOut1.transform.position  = new Vector3(-0.722091900f, 0.000000f,  3.016275f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 63.958340f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(1.729620f,  0.01986074f,  1.522514f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f,  41.282430f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(2.023390f,  0.779682800f,  2.488431f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f,  27.965270f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position  = new Vector3(2.790388f,  0.810384300f,  2.206076f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 27.965270f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(0.5635267f,  0.000000f,  4.474308f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 199.71810f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(2.170065f,  0.026999950f,  2.043790f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 217.532200f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(1.274396f,  0.784198800f,  1.714486f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 229.536800f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(1.761341f,  1.164421f,  2.280949f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 307.382200f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(1.502418f,  1.164421f,  1.942073f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 312.791600f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(1.514507f,  0.829168800f,  0.031878630f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f, 317.408300f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(1.716855f,  0.024553420f, 0.7079920f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f, 317.408300f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(1.620000f,  0.000000f, 4.163800f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 223.830000f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4, spawnPointRunner);
				
				spawnNum = 19;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 11;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 11 points with no runner, 20 enemies and a cap of 10.
			if(stageNum == 3)
			{
				spawnPointStepOut1.transform.position  = new Vector3(3.520889f,  0.026381490f,  6.768599f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 352.479200f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(3.373195f,  0.026381490f,  7.995742f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 337.983900f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(3.379459f,  0.006808996f,  9.065633f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 329.620600f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position  = new Vector3(3.603766f,  0.05774412f,  10.18369f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 316.943100f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(2.123538f,  0.000000f,  10.03136f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f, 138.756800f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(3.490567f,  0.852984400f,  10.21406f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f, 147.986800f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(3.376645f,  0.883872500f,  8.500957f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f, 156.609100f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(3.446734f,  1.825678f,  10.21708f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 232.391100f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(3.446734f,  1.825678f,  9.744329f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f, 232.391100f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp3.transform.position  = new Vector3(3.446734f,  1.701314f,  8.467162f);
				spawnPointPopUp3.transform.eulerAngles  = new Vector3(0.000000f, 246.098000f, 0.000000f);
				spawnPointPopUp3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp4.transform.position  = new Vector3(3.446734f,  1.108285f,  7.193898f);
				spawnPointPopUp4.transform.eulerAngles  = new Vector3(0.000000f, 263.896000f, 0.000000f);
				spawnPointPopUp4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1,
				             spawnPointStepOutLeft2, spawnPointStepOutLeft3, spawnPointPopUp1, spawnPointPopUp2, spawnPointPopUp3, spawnPointPopUp4);
				
				spawnNum = 20;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 10;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;
			}
			
			// 10 points, 15 enemies and a cap of 7.
			if(stageNum == 4)
			{
				spawnPointStepOut1.transform.position  = new Vector3(8.981263f, 0.01373112f,  1.610629f);
				spawnPointStepOut1.transform.eulerAngles  = new Vector3(0.000000f, 22.606590f, 0.000000f);
				spawnPointStepOut1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut2.transform.position  = new Vector3(8.946860f,  0.074235050f,  2.730624f);
				spawnPointStepOut2.transform.eulerAngles  = new Vector3(0.000000f, 6.672687f, 0.000000f);
				spawnPointStepOut2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut3.transform.position  = new Vector3(8.946860f,  0.8722633f,  1.62687f);
				spawnPointStepOut3.transform.eulerAngles  = new Vector3(0.000000f, 18.289870f, 0.000000f);
				spawnPointStepOut3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOut4.transform.position  = new Vector3(8.946860f,  0.007683724f,  4.845449f);
				spawnPointStepOut4.transform.eulerAngles  = new Vector3(0.000000f, 340.583600f, 0.000000f);
				spawnPointStepOut4.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft1.transform.position  = new Vector3(6.453855f,  0.000000f, 4.737901f);
				spawnPointStepOutLeft1.transform.eulerAngles  = new Vector3(0.000000f,152.441800f, 0.000000f);
				spawnPointStepOutLeft1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft2.transform.position  = new Vector3(8.962070f,  0.071194290f,  4.251919f);
				spawnPointStepOutLeft2.transform.eulerAngles  = new Vector3(0.000000f,  180.463500f, 0.000000f);
				spawnPointStepOutLeft2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointStepOutLeft3.transform.position  = new Vector3(8.971292f,  0.8706011f,  5.392011f);
				spawnPointStepOutLeft3.transform.eulerAngles  = new Vector3(0.000000f,  166.484600f, 0.000000f);
				spawnPointStepOutLeft3.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp1.transform.position  = new Vector3(9.029550f,  0.7750849f,  3.875156f);
				spawnPointPopUp1.transform.eulerAngles  = new Vector3(0.000000f, 265.525500f, 0.000000f);
				spawnPointPopUp1.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointPopUp2.transform.position  = new Vector3(9.029550f,  0.7750849f,  3.106227f);
				spawnPointPopUp2.transform.eulerAngles  = new Vector3(0.000000f,  276.067900f, 0.000000f);
				spawnPointPopUp2.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);

				spawnPointRunner.transform.localPosition  = new Vector3(6.284042f,  0.000000f, 4.693664f);
				spawnPointRunner.transform.localEulerAngles  = new Vector3(0.000000f, 178.851700f, 0.000000f);
				spawnPointRunner.transform.localScale  = new Vector3(1.000000f, 1.000000f, 1.000000f);
				
				spawnArr.Add(spawnPointStepOut1, spawnPointStepOut2, spawnPointStepOut3, spawnPointStepOut4, spawnPointStepOutLeft1, spawnPointStepOutLeft2, spawnPointStepOutLeft3,
				             spawnPointPopUp1, spawnPointPopUp2, spawnPointRunner);
				
				spawnNum = 15;
				sectionKills = spawnNum;
				kills = 0;
				
				nextCamSpot = true;
				maxSpawn = 7;
				numberSpawned = 0;
				beginSpawn = true;
				selectingSpawn = false;

				// Same collider call as level 7's final stage, made at the end of this stage's
				// setup.
				levelHolder.GetComponent<ColliderSwitch>().DeleteColliderHouse07();
			}
		}

		// Runs after sectionKills and kills are set for the stage, so the bar step is based on the
		// new target.
		SetStageBar();
		// The timer starts only after every counter and flag is ready, so it never runs for a
		// half-prepared stage.
		waveHolder.GetComponent<WaveTimer>().StartCountDown();
	}

	/// <summary>
	/// Puts the bar back at its start x and sets the per-kill step so that the remaining kills,
	/// sectionKills minus kills, together move it 0.1171776. ResetSpawns and AddWave both call it
	/// after changing the target.
	/// </summary>
	public void SetStageBar()
	{
		int numOfProgress;

		Vector3 barPosition = stageBar.transform.localPosition;
		// Same start value as in Start. After an AddWave the bar therefore starts over from the
		// left, even though kills already made this stage stay counted.
		barPosition.x = -0.09455438f;
		stageBar.transform.localPosition = barPosition;

		// Example: AddWave at 7 of 10 kills, level 1 wave 0, raises the target to 20, so 13 kills
		// remain.
		numOfProgress = sectionKills - kills;
		// Float division: 0.1171776 / 13 is about 0.009014 per kill. If no kills remain the
		// divisor is 0, and float division gives infinity rather than throwing.
		barProgress = 0.1171776f / numOfProgress;
	}
}
