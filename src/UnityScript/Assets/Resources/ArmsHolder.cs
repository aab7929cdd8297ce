/*
 * Drives a two-gun revolver HUD and its firing rules. Clicks enter through Switcher or DrawShot,
 * which pick the left or right gun, decrement that side's bullet count and start a delayed
 * DeleteBullet coroutine. That coroutine updates the cylinder texture, queues a 60-degree spin
 * and, once the count hits zero, starts a timed Reload coroutine that refills six rounds. The
 * flags and counts are public statics, so they are shared with any script that reads or writes
 * them. OnGUI draws the rotating cylinders and reload prompts under a fade alpha that Update
 * advances.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class ArmsHolder : MonoBehaviour
{
	/// <summary>
	/// A set cocking flag stops that side from firing again. This class sets both flags on each
	/// shot, but only ReadyBoss clears cockingL.
	/// </summary>
	[NonSerialized]
	public static bool cockingL;

	[NonSerialized]
	public static bool cockingR;

	/// <summary>
	/// reloadL/reloadR mean that side is empty and cannot fire. reloadingL/reloadingR only guard
	/// against starting a second Reload coroutine for the same side.
	/// </summary>
	[NonSerialized]
	public static bool reloadL;

	[NonSerialized]
	public static bool reloadR;

	[NonSerialized]
	public static bool reloadingL;

	[NonSerialized]
	public static bool reloadingR;

	/// <summary>
	/// Each count is also the index into bulletArr for that cylinder's texture, so it must stay
	/// within 0..6 and bulletArr needs at least seven entries.
	/// </summary>
	[NonSerialized]
	public static int bulletsR = 6;

	[NonSerialized]
	public static int bulletsL = 6;

	public GameObject armDrawLeft;

	public GameObject armDrawRight;

	public GameObject mainCam;

	public GameObject navyR;

	public GameObject coltShortR;

	public GameObject coltLongR;

	public GameObject handCannonR;

	public GameObject navyL;

	public GameObject coltShortL;

	public GameObject coltLongL;

	public GameObject handCannonL;

	public GUIStyle testStyle;

	public bool fadeIn;

	public bool fadeOut;

	public bool bossReady;

	public bool gunDrawn;

	public int screenSpot;

	public int gCylinderRX;

	public int gCylinderRY;

	public int gCylinderLX;

	public int gCylinderLY;

	/// <summary>
	/// Added to the cylinder's Y when drawing the reload texture. 0 lays the texture over the
	/// cylinder when that side is empty; 100 or 900 pushes it that far below.
	/// </summary>
	public int offsetReloadR = 100;

	public int offsetReloadL = 100;

	public int testX = 50;

	public int testY = 50;

	public int testW = 90;

	public int testW2 = 90;

	public int testH = 50;

	public Texture gunCylinderL;

	public Texture gunCylinderR;

	public Texture reloadTextR;

	public Texture reloadTextL;

	public Texture[] bulletArr;

	public GUIStyle reloadStyle;

	public AudioClip clicksound;

	public AudioClip reloadSoundL;

	public AudioClip reloadSoundR;

	public GUITexture shotSpot01;

	public GUITexture shotSpot02;

	public GUITexture shotSpot03;

	public GUITexture shotSpot04;

	public GUITexture shotSpot05;

	public GUITexture shotSpot06;

	public float fadeAlpha;

	public float fadeMin;

	public float fadeMax = 1;

	public float fadeCurr;

	public float levelNum;

	/// <summary>
	/// OnGUI moves currentAngle toward targetAngle 3 degrees per call. Each shot lowers the target
	/// by 60, one sixth of a turn per chamber.
	/// </summary>
	private float currentAngleR;

	private float targetAngleR;

	private Vector2 buttonSizeR = new Vector2(90f, 90f);

	private Rect buttonRectR;

	public bool shotSpinR;

	private float currentAngleL;

	private float targetAngleL;

	private Vector2 buttonSizeL = new Vector2(90f, 90f);

	private Rect buttonRectL;

	public bool shotSpinL;

	public virtual void Awake()
	{
		// Switcher splits clicks at this x. With a 1280-wide screen it is 640.
		screenSpot = (int)(Screen.width * 0.5f);
		bulletsR = 6;
		bulletsL = 6;
		// testW (90) is both the cylinder size and the margin, so the right cylinder sits flush in
		// the bottom-right corner. On a 1280x720 screen it lands at (1190, 630).
		gCylinderRX = Screen.width - testW;
		gCylinderRY = Screen.height - testW;
		gCylinderLX = 4;
		gCylinderLY = Screen.height - testW;
		gunCylinderL = bulletArr[6];
		gunCylinderR = bulletArr[6];
		offsetReloadR = 100;
		offsetReloadL = 100;
		// The navy pair is shown here, but Start then calls SwitchWeapon(4), so the hand cannons
		// are what appear first.
		navyL.SetActive(true);
		navyR.SetActive(true);
		coltShortR.SetActive(false);
		coltShortL.SetActive(false);
		coltLongR.SetActive(false);
		coltLongL.SetActive(false);
		handCannonL.SetActive(false);
		handCannonR.SetActive(false);
	}

	public virtual void Start()
	{
		levelNum = AssetHolder.levelNumber;
		// These rectangles use the positions Awake computed, so Awake must run first; they are not
		// rebuilt if the screen size changes.
		buttonRectR = new Rect(gCylinderRX, gCylinderRY, buttonSizeR.x, buttonSizeR.y);
		buttonRectL = new Rect(gCylinderLX, gCylinderLY, buttonSizeL.x, buttonSizeL.y);
		FadeIn();
		SwitchWeapon(4);
		((CamHoverPoint)mainCam.GetComponent(typeof(CamHoverPoint))).StartDraw();
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			SwitchWeapon(1);
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			SwitchWeapon(2);
		}
		if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			SwitchWeapon(3);
		}
		if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			SwitchWeapon(4);
		}
		// Fade-in runs at 0.15 per second, about 6.7 s from 0 to 1. Fade-out runs at 0.5 per
		// second, 2 s from 1 to 0. The bound is checked before each step, so alpha can slightly
		// overshoot 1 or 0.
		if (fadeIn)
		{
			if (fadeCurr < fadeMax)
			{
				fadeAlpha += 0.15f * Time.deltaTime;
				fadeCurr = fadeAlpha;
			}
			else
			{
				fadeIn = false;
			}
		}
		if (fadeOut)
		{
			if (fadeCurr > fadeMin)
			{
				fadeAlpha -= 0.5f * Time.deltaTime;
				fadeCurr = fadeAlpha;
			}
			else
			{
				fadeOut = false;
			}
		}
	}

	public virtual void OnGUI()
	{
		Color color = GUI.color;
		// Every GUI draw below inherits this alpha.
		color.a = fadeAlpha;
		GUI.color = color;
		// During a boss fight with a gun drawn, only the right cylinder and its prompt are drawn.
		if (bossReady && gunDrawn)
		{
			// The matrix is saved and restored so the rotation affects only the cylinder label;
			// the reload texture drawn after the restore stays upright.
			Matrix4x4 matrix = GUI.matrix;
			if (currentAngleR > targetAngleR)
			{
				currentAngleR -= 3;
			}
			// The pivot is the rectangle's centre shifted 3 pixels left.
			GUIUtility.RotateAroundPivot(currentAngleR, new Vector2(buttonRectR.x - 3 + buttonRectR.width / 2, buttonRectR.y + buttonRectR.height / 2));
			GUI.Label(buttonRectR, gunCylinderR);
			// The spin request is consumed after drawing, so rotation starts on the next OnGUI
			// call. Covering 60 degrees takes 20 calls, and OnGUI can run several times per frame.
			if (shotSpinR)
			{
				shotSpinR = false;
				targetAngleR += -60;
			}
			GUI.matrix = matrix;
			GUI.DrawTexture(new Rect(gCylinderRX, (gCylinderRY + offsetReloadR), testW, testW), reloadTextR);
		}
		if (!bossReady)
		{
			Matrix4x4 matrix2 = GUI.matrix;
			if (currentAngleR > targetAngleR)
			{
				currentAngleR -= 3;
			}
			GUIUtility.RotateAroundPivot(currentAngleR, new Vector2(buttonRectR.x - 3 + buttonRectR.width / 2, buttonRectR.y + buttonRectR.height / 2));
			GUI.Label(buttonRectR, gunCylinderR);
			if (shotSpinR)
			{
				shotSpinR = false;
				targetAngleR += -60;
			}
			GUI.matrix = matrix2;
			GUI.DrawTexture(new Rect(gCylinderRX, (gCylinderRY + offsetReloadR), testW, testW), reloadTextR);
			Matrix4x4 matrix3 = GUI.matrix;
			if (currentAngleL > targetAngleL)
			{
				currentAngleL -= 3;
			}
			GUIUtility.RotateAroundPivot(currentAngleL, new Vector2(buttonRectL.x - 3 + buttonRectL.width / 2, buttonRectL.y + buttonRectL.height / 2));
			GUI.Label(buttonRectL, gunCylinderL);
			if (shotSpinL)
			{
				shotSpinL = false;
				targetAngleL += -60;
			}
			GUI.matrix = matrix3;
			GUI.DrawTexture(new Rect(gCylinderLX, (gCylinderLY + offsetReloadL), testW, testW), reloadTextL);
		}
	}

	public virtual void ReadyBoss()
	{
		// This cancels any pending Reload or DeleteBullet coroutine, so none can overwrite the
		// flags and counts reset below.
		StopAllCoroutines();
		bossReady = true;
		animation.Play("BossMoveL1");
		bulletsR = 6;
		bulletsL = 6;
		reloadingL = false;
		reloadingR = false;
		cockingL = false;
		// The right side starts marked as cocking, so it cannot fire until something else clears
		// cockingR; the left side is free.
		cockingR = true;
		reloadL = false;
		reloadR = false;
		// Both reload prompts are pushed 900 pixels below their cylinders.
		offsetReloadR = 900;
		offsetReloadL = 900;
		GunDrawnR.haveAmmo = true;
		GunDrawnL.haveAmmo = true;
		gunCylinderL = bulletArr[6];
		gunCylinderR = bulletArr[6];
		CamHoverPoint.rReloading = false;
		CamHoverPoint.lReloading = false;
		((ShootingArm)armDrawLeft.GetComponent(typeof(ShootingArm))).bossReady = true;
		((ShootingArm)armDrawRight.GetComponent(typeof(ShootingArm))).bossReady = true;
	}

	public virtual void GetBoss()
	{
		GetBoss2();
	}

	/// <summary>
	/// This only logs the level number read in Start.
	/// </summary>
	public virtual void GetBoss2()
	{
		print(levelNum);
	}

	public virtual void FadeIn()
	{
		fadeIn = true;
	}

	public virtual void FadeOut()
	{
		fadeOut = true;
	}

	/// <summary>
	/// Gun numbers 1 to 4 each show exactly one left/right pair. Any other value changes no
	/// visibility but is still passed to all four arm components.
	/// </summary>
	public virtual void SwitchWeapon(int gun)
	{
		if (gun == 1)
		{
			navyL.SetActive(true);
			navyR.SetActive(true);
			coltShortR.SetActive(false);
			coltShortL.SetActive(false);
			coltLongR.SetActive(false);
			coltLongL.SetActive(false);
			handCannonL.SetActive(false);
			handCannonR.SetActive(false);
		}
		if (gun == 2)
		{
			navyL.SetActive(false);
			navyR.SetActive(false);
			coltShortR.SetActive(true);
			coltShortL.SetActive(true);
			coltLongR.SetActive(false);
			coltLongL.SetActive(false);
			handCannonL.SetActive(false);
			handCannonR.SetActive(false);
		}
		if (gun == 3)
		{
			navyL.SetActive(false);
			navyR.SetActive(false);
			coltShortR.SetActive(false);
			coltShortL.SetActive(false);
			coltLongR.SetActive(true);
			coltLongL.SetActive(true);
			handCannonL.SetActive(false);
			handCannonR.SetActive(false);
		}
		if (gun == 4)
		{
			navyL.SetActive(false);
			navyR.SetActive(false);
			coltShortR.SetActive(false);
			coltShortL.SetActive(false);
			coltLongR.SetActive(false);
			coltLongL.SetActive(false);
			handCannonL.SetActive(true);
			handCannonR.SetActive(true);
		}
		((ShootingArm)armDrawLeft.GetComponent(typeof(ShootingArm))).SwitchGuns(gun);
		((ShootingArm)armDrawRight.GetComponent(typeof(ShootingArm))).SwitchGuns(gun);
		((GunDrawnL)armDrawLeft.GetComponent(typeof(GunDrawnL))).SwitchGuns(gun);
		((GunDrawnR)armDrawRight.GetComponent(typeof(GunDrawnR))).SwitchGuns(gun);
	}

	/// <summary>
	/// Timing is 0.5 s, then five gaps of 0.3 s, so about 2.0 s in total. Each step plays one sound
	/// and advances the texture one round, from index 1 up to 6.
	/// </summary>
	public virtual IEnumerator ReloadR()
	{
		CamHoverPoint.rReloading = true;
		// StartCoroutine runs this up to the first yield, so the caller already sees bulletsR at 0
		// when it returns.
		bulletsR = 0;
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(reloadSoundR);
		bulletsR++;
		gunCylinderR = bulletArr[bulletsR];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundR);
		bulletsR++;
		gunCylinderR = bulletArr[bulletsR];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundR);
		bulletsR++;
		gunCylinderR = bulletArr[bulletsR];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundR);
		bulletsR++;
		gunCylinderR = bulletArr[bulletsR];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundR);
		bulletsR++;
		gunCylinderR = bulletArr[bulletsR];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundR);
		bulletsR++;
		gunCylinderR = bulletArr[bulletsR];
		// Ends the reload: the side can fire again, the prompt moves away, and the camera redraws
		// the arm. CamHoverPoint.rReloading is not cleared here.
		reloadR = false;
		reloadingR = false;
		offsetReloadR = 900;
		GunDrawnR.haveAmmo = true;
		((CamHoverPoint)mainCam.GetComponent(typeof(CamHoverPoint))).DrawArmR();
	}

	/// <summary>
	/// Left-hand mirror of ReloadR, with the same 2.0 s timing.
	/// </summary>
	public virtual IEnumerator ReloadL()
	{
		CamHoverPoint.lReloading = true;
		bulletsL = 0;
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(reloadSoundL);
		bulletsL++;
		gunCylinderL = bulletArr[bulletsL];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundL);
		bulletsL++;
		gunCylinderL = bulletArr[bulletsL];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundL);
		bulletsL++;
		gunCylinderL = bulletArr[bulletsL];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundL);
		bulletsL++;
		gunCylinderL = bulletArr[bulletsL];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundL);
		bulletsL++;
		gunCylinderL = bulletArr[bulletsL];
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot(reloadSoundL);
		bulletsL++;
		gunCylinderL = bulletArr[bulletsL];
		reloadL = false;
		reloadingL = false;
		offsetReloadL = 900;
		GunDrawnL.haveAmmo = true;
		((CamHoverPoint)mainCam.GetComponent(typeof(CamHoverPoint))).DrawArmL();
	}

	/// <summary>
	/// Both checks read bulletsR after the 0.3 s wait, not at the moment of the shot. If a reload
	/// has started by then, the texture shows index 0.
	/// </summary>
	public virtual IEnumerator DeleteBulletR()
	{
		yield return new WaitForSeconds(0.3f);
		if (bulletsR == 0)
		{
			offsetReloadR = 0;
			if (!reloadingR)
			{
				reloadingR = true;
				StartCoroutine_Auto(ReloadR());
			}
		}
		// Keeps a negative count from indexing bulletArr.
		if (bulletsR >= 0)
		{
			gunCylinderR = bulletArr[bulletsR];
			shotSpinR = true;
		}
	}

	/// <summary>
	/// Moves the first two shot-spot textures to x 900.
	/// </summary>
	public virtual void DeleteSpots()
	{
		shotSpot01.pixelInset = new Rect(900, 16, 32, 32);
		shotSpot02.pixelInset = new Rect(900, 16, 32, 32);
	}

	/// <summary>
	/// Unlike DeleteBulletR, this acts at once and sets reloadR itself. A call at 0 takes the count
	/// to -1, and the guard below then skips the texture update.
	/// </summary>
	public virtual void DeleteBulletSideR(int spotMove)
	{
		bulletsR--;
		if (bulletsR == 0)
		{
			offsetReloadR = 0;
			reloadR = true;
			if (!reloadingR)
			{
				reloadingR = true;
				StartCoroutine_Auto(ReloadR());
			}
		}
		if (bulletsR >= 0)
		{
			gunCylinderR = bulletArr[bulletsR];
			shotSpinR = true;
		}
		// spotMove values 1 to 6 move the matching shot spot to x 900; any other value moves none.
		if (spotMove == 1)
		{
			shotSpot01.pixelInset = new Rect(900, 16, 32, 32);
		}
		if (spotMove == 2)
		{
			shotSpot02.pixelInset = new Rect(900, 16, 32, 32);
		}
		if (spotMove == 3)
		{
			shotSpot03.pixelInset = new Rect(900, 16, 32, 32);
		}
		if (spotMove == 4)
		{
			shotSpot04.pixelInset = new Rect(900, 16, 32, 32);
		}
		if (spotMove == 5)
		{
			shotSpot05.pixelInset = new Rect(900, 16, 32, 32);
		}
		if (spotMove == 6)
		{
			shotSpot06.pixelInset = new Rect(900, 16, 32, 32);
		}
	}

	public virtual IEnumerator DeleteBulletL()
	{
		yield return new WaitForSeconds(0.3f);
		if (bulletsL == 0)
		{
			offsetReloadL = 0;
			if (!reloadingL)
			{
				reloadingL = true;
				StartCoroutine_Auto(ReloadL());
			}
		}
		if (bulletsL >= 0)
		{
			gunCylinderL = bulletArr[bulletsL];
			shotSpinL = true;
		}
	}

	/// <summary>
	/// Fires only the right gun. For example, with bulletsR at 1 the count drops to 0, the side is
	/// marked empty, and 0.3 s later DeleteBulletR shows the prompt and starts ReloadR.
	/// </summary>
	public virtual void DrawShot(Vector3 hitSpot, int mousePOS)
	{
		if (!reloadR && !cockingR)
		{
			bulletsR--;
			if (bulletsR < 1)
			{
				reloadR = true;
				GunDrawnR.haveAmmo = false;
			}
			((ShootingArm)armDrawRight.GetComponent(typeof(ShootingArm))).MoveArmDraw(hitSpot);
			cockingR = true;
			StartCoroutine_Auto(DeleteBulletR());
		}
	}

	/// <summary>
	/// Routes a click by screen half. The near gun fires if it is neither empty nor cocking;
	/// otherwise the far gun fires under the same conditions. If both are blocked, nothing fires.
	/// </summary>
	public virtual void Switcher(Vector3 hitSpot, int mousePOS)
	{
		// The click sound plays when both sides are empty, and then every branch below is blocked.
		if (reloadL && reloadR)
		{
			audio.PlayOneShot(clicksound);
		}
		// A click exactly on screenSpot counts as the left half.
		if (mousePOS <= screenSpot)
		{
			if (!reloadL)
			{
				if (!cockingL)
				{
					bulletsL--;
					if (bulletsL < 1)
					{
						reloadL = true;
						GunDrawnL.haveAmmo = false;
					}
					((ShootingArm)armDrawLeft.GetComponent(typeof(ShootingArm))).MoveArmL(hitSpot);
					cockingL = true;
					StartCoroutine_Auto(DeleteBulletL());
				}
				else if (!reloadR)
				{
					if (!cockingR)
					{
						bulletsR--;
						if (bulletsR < 1)
						{
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
						StartCoroutine_Auto(DeleteBulletR());
						((ShootingArm)armDrawRight.GetComponent(typeof(ShootingArm))).MoveArmR(hitSpot);
						cockingR = true;
					}
					else
					{
						return;
					}
				}
			}
			else if (!reloadR)
			{
				if (!cockingR)
				{
					bulletsR--;
					if (bulletsR < 1)
					{
						reloadR = true;
						GunDrawnR.haveAmmo = false;
					}
					((ShootingArm)armDrawRight.GetComponent(typeof(ShootingArm))).MoveArmR(hitSpot);
					cockingR = true;
					StartCoroutine_Auto(DeleteBulletR());
				}
				else
				{
					return;
				}
			}
		}
		else if (!reloadR)
		{
			if (!cockingR)
			{
				bulletsR--;
				if (bulletsR < 1)
				{
					reloadR = true;
					GunDrawnR.haveAmmo = false;
				}
				((ShootingArm)armDrawRight.GetComponent(typeof(ShootingArm))).MoveArmR(hitSpot);
				cockingR = true;
				StartCoroutine_Auto(DeleteBulletR());
			}
			else if (!reloadL)
			{
				if (!cockingL)
				{
					bulletsL--;
					if (bulletsL < 1)
					{
						reloadL = true;
						GunDrawnL.haveAmmo = false;
					}
					((ShootingArm)armDrawLeft.GetComponent(typeof(ShootingArm))).MoveArmL(hitSpot);
					cockingL = true;
					StartCoroutine_Auto(DeleteBulletL());
				}
				else
				{
					return;
				}
			}
		}
		else if (!reloadL)
		{
			if (!cockingL)
			{
				bulletsL--;
				if (bulletsL < 1)
				{
					reloadL = true;
					GunDrawnL.haveAmmo = false;
				}
				((ShootingArm)armDrawLeft.GetComponent(typeof(ShootingArm))).MoveArmL(hitSpot);
				cockingL = true;
				StartCoroutine_Auto(DeleteBulletL());
			}
		}
	}
}
