/*
 * Holds the game's progress in static fields that other scripts read without a reference, and
 * copies it to and from PlayerPrefs. Awake keeps its object alive across scene loads. It then
 * either writes the full default key set when "pPrefs" is absent, or resets the five gun and
 * special lock keys when it exists. Finally it fills levelNumber, gunNum and the count and flag
 * fields from the stored values. SetDeadStats takes one level's shot statistics into static temp
 * fields, and SetEndLevelPrefs writes the ammunition and special counts back to PlayerPrefs.
 */
using UnityEngine;
using System;

public class AssetHolder : MonoBehaviour {
	//current instance of level you are in
	[NonSerialized]public static int levelNumber;
	//Current instnce of gun you are using
	[NonSerialized]public static int gunNum=0;
		
	public int totalShots;
	public int headShot;
	public int armShot;
	public int legShot;
	public int chestShot;
	public int stomachShot;
	
	/// <summary>
	/// These counts mirror PlayerPrefs keys: coltBullets is "Bullets45", handCannonBullets is
	/// "BulletsHC", and sideNum is stored under "QuickNumber".
	/// </summary>
	[NonSerialized] public static int coltBullets=0;
	[NonSerialized] public static int handCannonBullets=0;
	[NonSerialized] public static int slowNum=0;
	[NonSerialized] public static int dualNum=0;
	[NonSerialized] public static int sideNum=0;
	[NonSerialized] public static int whiskeyNum=0;
	
	/// <summary>
	/// GetLockedGuns or GetLockedSpecials recomputes each Locked flag, together with its Active
	/// flag, from the matching count.
	/// </summary>
	[NonSerialized] public static bool coltLocked=false;
	[NonSerialized] public static bool hcLocked=false;
	[NonSerialized] public static bool dualLocked=false;
	[NonSerialized] public static bool slowLocked=false;
	[NonSerialized] public static bool sideLocked=false;
	[NonSerialized] public static bool whiskeyLocked=false;
	
	[NonSerialized] public static bool coltActive=false;
	[NonSerialized] public static bool hcActive=false;
	[NonSerialized] public static bool dualActive=false;
	[NonSerialized] public static bool slowActive=false;
	[NonSerialized] public static bool sideActive=false;
	[NonSerialized] public static bool whiskeyActive=false;
	
	[NonSerialized] public static bool level_02Locked=true;
	[NonSerialized] public static bool level_03Locked=true;
	[NonSerialized] public static bool level_04Locked=true;
	[NonSerialized] public static bool level_05Locked=true;
	[NonSerialized] public static bool level_06Locked=true;
	[NonSerialized] public static bool level_07Locked=true;
	[NonSerialized] public static bool level_08Locked=true;
	[NonSerialized] public static bool level_09Locked=true;
	[NonSerialized] public static bool level_10Locked=true;
	[NonSerialized] public static bool level_11Locked=true;
	[NonSerialized] public static bool level_12Locked=true;
	
	/// <summary>
	/// PlayButtons.Start sets this to true when the title screen starts its music.
	/// </summary>
	[NonSerialized] public static bool mainMenuMusic=false;
	
	/// <summary>
	/// Filled only by SetDeadStats; tempShots is a float because the total shot count arrives as
	/// one.
	/// </summary>
	[NonSerialized] public static float tempShots;
	[NonSerialized] public static int tempHeadShot;
	[NonSerialized] public static int tempArmShot;
	[NonSerialized] public static int tempLegShot;
	[NonSerialized] public static int tempChestShot;
	[NonSerialized] public static int tempStomachShot;
	[NonSerialized] public static int deadEnemies;
	[NonSerialized] public static int levelBounty;
	
	/// <summary>
	/// Awake sets this to true on every start.
	/// </summary>
	[NonSerialized] public static bool isKong=false;
	
	public void Awake() {
	  // DontDestroyOnLoad on the whole GameObject keeps the holder when Application.LoadLevel
	  // changes scenes.
	  DontDestroyOnLoad(this.transform.gameObject);
	  isKong = true;
      // Only the presence of "pPrefs" is tested here; CreatePlayerPrefs stores 0 in it, which
      // PlayButtons reads as no saved game.
      if (PlayerPrefs.HasKey("pPrefs"))
          LoadPlayerPrefs();
      else
          CreatePlayerPrefs();
	levelNumber = 1;   
	// Must come after the branch above, so that a first run reads the 1 CreatePlayerPrefs just
	// wrote rather than the 0 GetInt returns for a missing key.
	gunNum=PlayerPrefs.GetInt("GunNumber");
      // Both calls read counts from PlayerPrefs, so they also rely on the defaults being written
      // first.
      GetLockedSpecials();
      GetLockedGuns();
	  
	}
	
	/// <summary>
	/// Writes defaults for every progress key: counts of zero, lock keys of 1 for the guns, the
	/// specials and levels 02 to 12, and zero hit percentage, head shots, money and goals for each
	/// of the twelve levels. PlayButtons.NewGame calls it to wipe a save. The static fields are not
	/// refreshed here; they keep their values until GetLockedSpecials and GetLockedGuns run again.
	/// </summary>
	public void CreatePlayerPrefs(){
		PlayerPrefs.SetInt("pPrefs", 0);
		PlayerPrefs.SetInt("DualBought", 0);
		PlayerPrefs.SetInt("QuickBought", 0);
		PlayerPrefs.SetInt("FirstPlay", 0);
		PlayerPrefs.SetInt("LevelNumber", 1);
		PlayerPrefs.SetInt("CurrentLevelNumber", 1);
		PlayerPrefs.SetInt("GunNumber", 1);
		PlayerPrefs.SetInt("Bullets45", 0);
		PlayerPrefs.SetInt("BulletsHC", 0);
		PlayerPrefs.SetInt("SlowNumber", 0);
		PlayerPrefs.SetInt("DualNumber", 0);
		PlayerPrefs.SetInt("QuickNumber", 0);
		PlayerPrefs.SetInt("WhiskeyNumber", 0);
		PlayerPrefs.SetInt("Locked45", 1);
		PlayerPrefs.SetInt("LockedHC", 1);
		PlayerPrefs.SetInt("LockedSlow", 1);
		PlayerPrefs.SetInt("LockedDual", 1);
		PlayerPrefs.SetInt("LockedQuick", 1);
		PlayerPrefs.SetInt("LockedWhiskey", 1);
		PlayerPrefs.SetInt("LevelLocked02", 1);
		PlayerPrefs.SetInt("LevelLocked03", 1);
		PlayerPrefs.SetInt("LevelLocked04", 1);
		PlayerPrefs.SetInt("LevelLocked05", 1);
		PlayerPrefs.SetInt("LevelLocked06", 1);
		PlayerPrefs.SetInt("LevelLocked07", 1);
		PlayerPrefs.SetInt("LevelLocked08", 1);
		PlayerPrefs.SetInt("LevelLocked09", 1);
		PlayerPrefs.SetInt("LevelLocked10", 1);
		PlayerPrefs.SetInt("LevelLocked11", 1);
		PlayerPrefs.SetInt("LevelLocked12", 1);
		PlayerPrefs.SetFloat("OverallHitPercentage",0);
		PlayerPrefs.SetFloat("HitPercentageL1",0);
		PlayerPrefs.SetFloat("HitPercentageL2",0);
		PlayerPrefs.SetFloat("HitPercentageL3",0);
		PlayerPrefs.SetFloat("HitPercentageL4",0);
		PlayerPrefs.SetFloat("HitPercentageL5",0);
		PlayerPrefs.SetFloat("HitPercentageL6",0);
		PlayerPrefs.SetFloat("HitPercentageL7",0);
		PlayerPrefs.SetFloat("HitPercentageL8",0);
		PlayerPrefs.SetFloat("HitPercentageL9",0);
		PlayerPrefs.SetFloat("HitPercentageL10",0);
		PlayerPrefs.SetFloat("HitPercentageL11",0);
		PlayerPrefs.SetFloat("HitPercentageL12",0);
		
		PlayerPrefs.SetInt("HeadShots01",0);
		PlayerPrefs.SetInt("HeadShots02",0);
		PlayerPrefs.SetInt("HeadShots03",0);
		PlayerPrefs.SetInt("HeadShots04",0);
		PlayerPrefs.SetInt("HeadShots05",0);
		PlayerPrefs.SetInt("HeadShots06",0);
		PlayerPrefs.SetInt("HeadShots07",0);
		PlayerPrefs.SetInt("HeadShots08",0);
		PlayerPrefs.SetInt("HeadShots09",0);
		PlayerPrefs.SetInt("HeadShots10",0);
		PlayerPrefs.SetInt("HeadShots11",0);
		PlayerPrefs.SetInt("HeadShots12",0);
		
		PlayerPrefs.SetInt("TotalMoneyEarned",0);
		PlayerPrefs.SetInt("CurrentMoney",0);
		
		PlayerPrefs.SetInt("MoneyEarned01",0);
		PlayerPrefs.SetInt("MoneyEarned02",0);
		PlayerPrefs.SetInt("MoneyEarned03",0);
		PlayerPrefs.SetInt("MoneyEarned04",0);
		PlayerPrefs.SetInt("MoneyEarned05",0);
		PlayerPrefs.SetInt("MoneyEarned06",0);
		PlayerPrefs.SetInt("MoneyEarned07",0);
		PlayerPrefs.SetInt("MoneyEarned08",0);
		PlayerPrefs.SetInt("MoneyEarned09",0);
		PlayerPrefs.SetInt("MoneyEarned10",0);
		PlayerPrefs.SetInt("MoneyEarned11",0);
		PlayerPrefs.SetInt("MoneyEarned12",0);
		
		PlayerPrefs.SetInt("LevelGoal01",0);
		PlayerPrefs.SetInt("LevelGoal02",0);
		PlayerPrefs.SetInt("LevelGoal03",0);
		PlayerPrefs.SetInt("LevelGoal04",0);
		PlayerPrefs.SetInt("LevelGoal05",0);
		PlayerPrefs.SetInt("LevelGoal06",0);
		PlayerPrefs.SetInt("LevelGoal07",0);
		PlayerPrefs.SetInt("LevelGoal08",0);
		PlayerPrefs.SetInt("LevelGoal09",0);
		PlayerPrefs.SetInt("LevelGoal10",0);
		PlayerPrefs.SetInt("LevelGoal11",0);
		PlayerPrefs.SetInt("LevelGoal12",0);
		
	}
	
	/// <summary>
	/// Only writes: on each start with an existing save it resets the five gun and special lock
	/// keys to 1, leaving "LockedWhiskey", the level locks and all counts as stored.
	/// </summary>
	public void LoadPlayerPrefs(){
		PlayerPrefs.SetInt("Locked45", 1);
		PlayerPrefs.SetInt("LockedHC", 1);
		PlayerPrefs.SetInt("LockedSlow", 1);
		PlayerPrefs.SetInt("LockedDual", 1);
		PlayerPrefs.SetInt("LockedQuick", 1);
	}
	
	
//Taking the current stats from StatLevel
	public void  SetDeadStats(float tTotalShots, int tHeadShots, int tArmShots, int tLegShots, int tChestShots, int tStomachShots, int tDeadEnemies, int tBounty ){
		// Overwrites the previous values rather than adding to them, so only the most recent
		// call's stats are kept.
		tempShots = tTotalShots;
		tempHeadShot =  tHeadShots;
		tempArmShot = tArmShots;
		tempLegShot = tLegShots;
		tempChestShot = tChestShots;
		tempStomachShot= tStomachShots;
		deadEnemies = tDeadEnemies;
		levelBounty = tBounty;
	}
	public void  GetDeadStats(){
	}
	
	/// <summary>
	/// A stored count above zero sets both the locked and active flags, and zero or less clears
	/// both. For example, "Bullets45" = 6 and "BulletsHC" = 0 give coltLocked and coltActive true,
	/// and hcLocked and hcActive false.
	/// </summary>
	public void GetLockedGuns (){
		coltBullets = PlayerPrefs.GetInt("Bullets45");
		handCannonBullets = PlayerPrefs.GetInt("BulletsHC");
		if(coltBullets>0){
			 coltLocked = true;
			 coltActive= true;
		}
		else{
			coltLocked = false;
			coltActive = false;
		}
		if(handCannonBullets>0){
			 hcLocked = true;
			 hcActive = true;
		}
		else{
			hcLocked = false;
			hcActive = false;
		}
	}
	/// <summary>
	/// Same rule as GetLockedGuns for the four specials: each flag pair follows whether its count
	/// is above zero.
	/// </summary>
	public void GetLockedSpecials (){
		slowNum = PlayerPrefs.GetInt("SlowNumber");
		dualNum = PlayerPrefs.GetInt("DualNumber");
		sideNum = PlayerPrefs.GetInt("QuickNumber");
		whiskeyNum = PlayerPrefs.GetInt("WhiskeyNumber");
		
		if(slowNum>0)
		{
			slowActive = true;
			slowLocked = true;
		}
		else
		{
			slowActive = false;
			slowLocked = false;
		}
		
		if(dualNum>0)
		{
			dualActive = true;
			dualLocked = true;
		}
		else
		{
			dualActive = false;
			dualLocked = false;
		}
		
		if(sideNum>0)
		{
			sideActive = true;
			sideLocked = true;
		}
		else
		{
			sideActive = false;
			sideLocked = false;
		}
		
		if(whiskeyNum>0)
		{
			whiskeyActive = true;
			whiskeyLocked = true;
		}
		else
		{
			whiskeyActive = false;
			whiskeyLocked = false;
		}
	}

	/// <summary>
	/// Clamps negative bullet counts to zero before saving, so a coltBullets of -2 is stored as 0;
	/// special counts are saved unchanged, and the flags are not recomputed here.
	/// </summary>
	public  void  SetEndLevelPrefs(){
	//reassigns bullet numbers for bullets left to use after a level
		if(coltBullets<=0)
			coltBullets= 0;
		if(handCannonBullets<=0)
			handCannonBullets=0;
			
		PlayerPrefs.SetInt("Bullets45", coltBullets);
		PlayerPrefs.SetInt("BulletsHC",handCannonBullets);
		PlayerPrefs.SetInt("SlowNumber", slowNum);
		PlayerPrefs.SetInt("DualNumber", dualNum);
		PlayerPrefs.SetInt("QuickNumber", sideNum);
		PlayerPrefs.SetInt("WhiskeyNumber", whiskeyNum);
	}
	
}
