/*
 * Places the player's arm rig at a fixed start pose for the current level and drives the shared
 * readiness flags on CameraHit, HideScript and IconCamera as play moves between stages. Start
 * reads the level number and poses the rig, and StartSpawns unlocks input and resets enemy spawns
 * after a short delay. MoveCam locks input and plays a per-level camera move for a stage, or the
 * poster on the final stage. StartTesting lowers the poster and runs ReadyStage, which redraws the
 * arms and restores input, spawns and the runner collider. Level numbers outside 1 to 8 leave the
 * pose and all level animations untouched.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ArmHolder : MonoBehaviour
{
	public GameObject armHolderMain;
	public GameObject armRight;
	public GameObject armLeft;
	public GameObject enemyHolder;
	public GameObject mainCam;
	public GameObject runnerCollider;
	public GameObject iconCam;
	public GameObject statHolder;
	public GameObject hideTutHolder;
	/// <summary>
	/// Together with the static reload flags, these decide whether each arm plays the cover and
	/// draw animations in MoveCam and ReadyStage.
	/// </summary>
	public bool leftHasBullets;
	public bool rightHasBullets;
	/// <summary>
	/// Static, so the value is shared by every ArmHolder instance. While it is set, that arm skips
	/// its cover transitions.
	/// </summary>
	[System.NonSerialized]
	public static bool leftReloading;
	[System.NonSerialized]
	public static bool rightReloading;
	/// <summary>
	/// Level number copied once in Start. Later changes to AssetHolder.levelNumber do not affect
	/// the pose, the animations or the spawn reset chosen here.
	/// </summary>
	public int lNum;
	/// <summary>
	/// Current stage: 1 after Start, then whatever stage MoveCam was last given.
	/// </summary>
	public int sNum;
	/// <summary>
	/// Both arms start with bullets, so the first cover transition animates both unless a reload
	/// flag is set.
	/// </summary>
	public ArmHolder() 
	{
		leftHasBullets = true;
		rightHasBullets = true;
	}
	static ArmHolder() 
	{
	}
	public virtual void Start()
	{
		sNum = 1;
		lNum = AssetHolder.levelNumber;
		GetStartPOS(lNum);
	}
	/// <summary>
	/// Lowers the wanted poster and re-arms the stage. The two coroutines run side by side, so
	/// ReadyStage does not wait for the poster animation.
	/// </summary>
	public virtual void StartTesting()
	{
		PosterAnimateDown();
		StartCoroutine(ReadyStage());
	}
	/// <summary>
	/// Plays the clip "StartL" followed by the level number on this object's Animation. For
	/// example, lNum 3 plays "StartL3", and a value outside 1 to 8 plays nothing.
	/// </summary>
	public virtual void PlayStartAnimation()
	{
		if (lNum == 1)
		{
			animation.Play("StartL1");
		}
		if (lNum == 2)
		{
			animation.Play("StartL2");
		}
		if (lNum == 3)
		{
			animation.Play("StartL3");
		}
		if (lNum == 4)
		{
			animation.Play("StartL4");
		}
		if (lNum == 5)
		{
			animation.Play("StartL5");
		}
		if (lNum == 6)
		{
			animation.Play("StartL6");
		}
		if (lNum == 7)
		{
			animation.Play("StartL7");
		}
		if (lNum == 8)
		{
			animation.Play("StartL8");
		}
	}
	public virtual IEnumerator StartSpawns()
	{
		// GetInt returns 0 for a missing key, so the tutorial panel is shown only on the first
		// run, and storing 1 keeps it hidden afterwards.
		if (PlayerPrefs.GetInt("FirstPlay") == 0)
		{
			PlayerPrefs.SetInt("FirstPlay", 1);
			hideTutHolder.animation.Play("HideInfoIn");
		}
		((CameraHit)mainCam.GetComponent(typeof(CameraHit))).DrawWeapons();
		CameraHit.ready = true;
		HideScript.canHide = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
		// Spawns are reset 2 seconds after input is unlocked, which gives the player that long
		// before enemies for lNum appear.
		yield return new WaitForSeconds(2);
		((MainEnemyHolder)enemyHolder.GetComponent(typeof(MainEnemyHolder))).ResetSpawns(lNum);
	}
	/// <summary>
	/// Hard-coded world position and Euler rotation for each level. Only level 5 also sets a roll
	/// angle (z = 5.59).
	/// </summary>
	public virtual void GetStartPOS( int levelNum )
	{
		if (levelNum == 1)
		{
			armHolderMain.transform.position = new Vector3(-3.03f, 1.88f, 1.01f);
			armHolderMain.transform.eulerAngles = new Vector3(19.43f, -64.16f, 0);
		}
		if (levelNum == 2)
		{
			armHolderMain.transform.position = new Vector3(11.1f, 1.76f, 0.25f);
			armHolderMain.transform.eulerAngles = new Vector3(19.75f, 109.01f, 0);
		}
		if (levelNum == 3)
		{
			armHolderMain.transform.position = new Vector3(12.98f, 2.24f, 8.54f);
			armHolderMain.transform.eulerAngles = new Vector3(37.749f, -22.257f, 0);
		}
		if (levelNum == 4)
		{
			armHolderMain.transform.position = new Vector3(7.35f, 2.15f, 13.41f);
			armHolderMain.transform.eulerAngles = new Vector3(20.52f, 21.31f, 0);
		}
		if (levelNum == 5)
		{
			armHolderMain.transform.position = new Vector3(-7.32f, 1.23f, 7.41f);
			armHolderMain.transform.eulerAngles = new Vector3(26.91f, -77.79f, 5.59f);
		}
		if (levelNum == 6)
		{
			armHolderMain.transform.position = new Vector3(-0.2f, 3.27f, 1.76f);
			armHolderMain.transform.eulerAngles = new Vector3(21.71f, -67.37f, 0);
		}
		if (levelNum == 7)
		{
			armHolderMain.transform.position = new Vector3(-9.56f, 2.654f, 0.39f);
			armHolderMain.transform.eulerAngles = new Vector3(31.0625f, 67.43f, 0);
		}
		if (levelNum == 8)
		{
			armHolderMain.transform.position = new Vector3(4.16f, 1.7845f, 3.67f);
			armHolderMain.transform.eulerAngles = new Vector3(13.512f, 90, 0);
		}
	}
	/// <summary>
	/// Hiding and the special icon are disabled at once. After 1 second, each arm that has bullets
	/// and is not reloading lowers into cover. After another second, the runner collider is
	/// switched off and the level and stage branch runs. On a normal stage, that branch disables
	/// attacks and plays "MoveToL&lt;level&gt;_&lt;stage&gt;". On the final stage, which is stage 4
	/// for levels 1 to 3 and stage 5 for levels 4 to 8, it also blocks weapon changes, clears every
	/// IconCamera readiness flag and plays the stats poster instead of a camera move. Any other
	/// stage number runs only the shared steps.
	/// </summary>
	public virtual IEnumerator MoveCam( int stageNum )
	{
		HideScript.canHide = false;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
		yield return new WaitForSeconds(1);
		if (leftHasBullets && !leftReloading)
		{
			armLeft.animation.Play("CoverArmsIn");
			// With CompleteOthers, CoverIdle fades in over 0.3 seconds only after CoverArmsIn has
			// finished, so the arms stay in cover.
			armLeft.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
		}
		if (rightHasBullets && !rightReloading)
		{
			armRight.animation.Play("CoverArmsIn");
			armRight.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
		}
		yield return new WaitForSeconds(1);
		// Stays off until ReadyStage switches it back on after the move.
		runnerCollider.SetActive(false);
		if (lNum == 1)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL1_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL1_3");
			}
			// Final stage for level 1: no camera clip is played here. Control passes to the
			// poster.
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 2)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL2_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL2_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 3)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL3_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL3_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 4)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL4_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL4_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL4_4");
			}
			// Levels 4 to 8 have one more camera move than levels 1 to 3, so their poster stage is
			// 5.
			if (stageNum == 5)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 5)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL5_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL5_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL5_4");
			}
			if (stageNum == 5)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 6)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL6_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL6_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL6_4");
			}
			if (stageNum == 5)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 7)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL7_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL7_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL7_4");
			}
			if (stageNum == 5)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		if (lNum == 8)
		{
			if (stageNum == 2)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL8_2");
			}
			if (stageNum == 3)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL8_3");
			}
			if (stageNum == 4)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				animation.Play("MoveToL8_4");
			}
			if (stageNum == 5)
			{
				CameraHit.ready = false;
				CameraHit.specialAttack = false;
				CameraHit.canChangeWeapon = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
				((StatsMain)statHolder.GetComponent(typeof(StatsMain))).AnimatePoster();
			}
		}
		// Recorded after the branch, even when stageNum matched none of the cases.
		sNum = stageNum;
	}
	/// <summary>
	/// The WantedScript coroutine is started by this component, so its lifetime follows this
	/// GameObject, not iconCam.
	/// </summary>
	public virtual void PosterAnimateDown()
	{
		StartCoroutine(((WantedScript)iconCam.GetComponent(typeof(WantedScript))).PosterDown());
	}
	/// <summary>
	/// Reverses MoveCam. The special icon and hiding are re-enabled at once. Arms that have bullets
	/// and are not reloading draw from cover. After 1 second, weapon changes, icons, attacks,
	/// spawns and the runner collider all return.
	/// </summary>
	public virtual IEnumerator ReadyStage()
	{
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		HideScript.canHide = true;
		if (leftHasBullets && !leftReloading)
		{
			// A quick 0.1 second blend into CoverDraw, with IdleArm queued to follow once the draw
			// completes.
			armLeft.animation.CrossFade("CoverDraw", 0.1f);
			armLeft.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
		}
		if (rightHasBullets && !rightReloading)
		{
			armRight.animation.CrossFade("CoverDraw", 0.1f);
			armRight.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
		}
		yield return new WaitForSeconds(1);
		// Weapon changes come back only after the draw has had its second to play. This undoes the
		// lock that the final stage set in MoveCam.
		CameraHit.canChangeWeapon = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		CameraHit.ready = true;
		CameraHit.specialAttack = true;
		((MainEnemyHolder)enemyHolder.GetComponent(typeof(MainEnemyHolder))).ResetSpawns(lNum);
		// Turned back on last, after spawns are reset, to match the point in MoveCam where it was
		// disabled.
		runnerCollider.SetActive(true);
	}
}
