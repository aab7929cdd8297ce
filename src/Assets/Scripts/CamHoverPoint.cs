/*
 * Runs a first-person duel scene from the camera. Each frame it raycasts from the mouse. Holding
 * the cursor on a collider tagged Hover for holdTime seconds arms the draw, and moving off it then
 * draws the right arm and tells the boss to draw. While no boss is ready, OnGUI offers three shot
 * modes. The dual and side-arm modes set Time.timeScale to 0 while Fire1 clicks queue hit points
 * in dualVectors. That queue is spent through ArmsHolder.Switcher or the FireShots coroutine, and
 * fadeAlpha from Update tints everything OnGUI draws.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[System.Serializable]
public class CamHoverPoint : MonoBehaviour
{
	/// <summary>
	/// Hit points queued while a frozen shot mode is active. Index 0 is the oldest click, and
	/// vectorCount is kept equal to its length.
	/// </summary>
	public UnityScript.Lang.Array dualVectors = new UnityScript.Lang.Array();
	public GUIStyle countStyle;
	private float startTime;
	private int restSeconds;
	private int roundedRestSeconds;
	/// <summary>
	/// Length of the Super Speed countdown in seconds; OnGUI subtracts the elapsed time from it.
	/// </summary>
	public int countDownSeconds;
	/// <summary>
	/// Added to the button Y and subtracted from the countdown label Y. A value of 100 pushes the
	/// buttons from 70 pixels above the bottom edge to 30 below it, and 0 brings them back.
	/// </summary>
	public int offsetActive;
	public int hX;
	public int hY;
	public int hW = 152;
	public float sphereX;
	public float sphereY;
	public float sphereZ;
	public Texture hoverTexture;
	public GUITexture shotSpot01;
	public GUITexture shotSpot02;
	public GUITexture shotSpot03;
	public GUITexture shotSpot04;
	public GUITexture shotSpot05;
	public GUITexture shotSpot06;
	public GameObject bossMexi;
	public GameObject sphere;
	public GameObject spark;
	public GameObject enemy;
	public GameObject armDrawLeft;
	public GameObject armAnimateLeft;
	public GameObject armDrawRight;
	public GameObject armAnimateRight;
	public GameObject armCocker;
	public GameObject gunSound;
	public GameObject gunSmoke;
	public GameObject enemyHitCam;
	public GameObject mainCam;
	public GameObject armHolder;
	public Transform drawLook;
	public Texture fadeTexture;
	public GameObject armPointR;
	public GameObject shotRotR;
	public GameObject cockArmMesh;
	public bool ready;
	public bool enemyReady;
	public string hitName = string.Empty;
	[System.NonSerialized]
	public static bool gunDrawn;
	public bool drawOne;
	[System.NonSerialized]
	public static bool cocking;
	/// <summary>
	/// Speed of the left arm's ShoulderDraw clip, reapplied every Update.
	/// </summary>
	public float dSpeed = 1f;
	public bool shoot;
	[System.NonSerialized]
	public static bool shooting;
	[System.NonSerialized]
	public static bool lReloading;
	[System.NonSerialized]
	public static bool rReloading;
	public bool fireNorm = true;
	public bool fireSuperSpeed;
	public bool fireDuals;
	public bool fireSideArm;
	public bool fadeIn;
	public bool fadeOut;
	public bool bossReady;
	public bool drawReady;
	public bool startTimer;
	public bool holding;
	public bool levelStart;
	public bool enemyDraw;
	private float vSliderValue = 1f;
	private float OSliderValue;
	private float opPOS;
	public int testX = 10;
	public int testY = 10;
	public int testW = 10;
	public int testH = 10;
	public float spot01X = -900f;
	public float spot01Y = -900f;
	public float fadeAlpha;
	public float fadeMin;
	public float fadeMax = 1f;
	public float fadeCurr;
	/// <summary>
	/// Seconds the cursor must stay on a Hover collider. Leaving early resets it to 3, so the first
	/// hold takes 2 seconds and later ones take 3.
	/// </summary>
	public float holdTime = 2f;
	public int spotStart;
	public int spotEnd = 32;
	public float guiTime;
	public GUIStyle testStyle;
	public Vector3 pos;
	public Vector3 shotSpot;
	public Vector3 drawVector;
	public int startX;
	public int startY;
	public int vectorCount;
	/// <summary>
	/// Number of side-arm clicks to collect, copied from ArmsHolder.bulletsR when a mode starts.
	/// </summary>
	public int saVectorCount;
	public int saVectorCountL;
	public int saVectorCount2;
	/// <summary>
	/// One-based index of the latest queued click; it picks which shotSpot marker moves to the
	/// cursor.
	/// </summary>
	public int shotPOS;
	public int shotSpotRemove;
	public int spot1W;
	
	public virtual void  Awake()
	{
		Time.timeScale = 1f;
		mainCam.active = true;
		// Screen point 48 pixels in from the right and bottom edges; on a 1024x768 screen this is
		// (976, 48), placed 1.6 units in front of the camera.
		sphereX = Screen.width - 48;
		sphereY = Screen.height - Screen.height + 48;
		sphereZ = 1.6f;
		pos = camera.ScreenToWorldPoint(new Vector3(sphereX, sphereY, sphereZ));
		sphere.transform.position = pos;
		startX = (int)(Screen.width * 0.5f);
		startY = (int)(Screen.height * 0.5f);
		offsetActive = 0;
		vectorCount = 0;
	}

	public virtual void  Start()
	{
		FadeIn();
	}

	public virtual void  OnGUI()
	{
		// Every control drawn below uses fadeAlpha as its alpha, so the Update fade controls their
		// visibility.
		Color color = GUI.color;
		color.a = fadeAlpha;
		GUI.color = color;
		if (!bossReady) {
			if (GUI.Button(new Rect(Screen.width * 0.5f - 160, Screen.height - 70 + offsetActive, 80, 60), "Super Speed")) {
				fireSuperSpeed = true;
				startTime = Time.time;
				// Slows the arm clips to 0.4 and sets both tween speeds; the countdown below
				// restores them.
				AnimationSpeed(0.4f, 0.72f, 1.25f);
			}
			if (GUI.Button(new Rect(Screen.width * 0.5f - 60, Screen.height - 70 + offsetActive, 80, 60), "Dual Pistols")) {
				StartDual();
			}
			if (GUI.Button(new Rect(Screen.width * 0.5f + 40, Screen.height - 70 + offsetActive, 80, 60), "Side Arm")) {
				offsetActive = 100;
				fireDuals = false;
				fireNorm = false;
				fireSideArm = true;
				// A time scale of 0 freezes scaled animation and timers until Space or a full
				// queue resets it to 1.
				Time.timeScale = 0f;
				StartSideArm();
			}
			if (fireSuperSpeed) {
				guiTime = Time.time - startTime;
				// Truncated remaining whole seconds: with countDownSeconds 15 and 5.3 seconds
				// elapsed, (int)9.7 gives 9. At 10 the buttons slide off screen and the label
				// rises from y 575 to 475.
				restSeconds = (int)(countDownSeconds - guiTime);
				if (restSeconds == 10) offsetActive = 100;
				GUI.Label(new Rect(Screen.width * 0.5f - 100, 575 - offsetActive, 200, 30), restSeconds.ToString(), countStyle);
				// Equality works here because the int cast keeps the value at 0 until elapsed time
				// passes countDownSeconds + 1.
				if (restSeconds == 0) {
					fireSuperSpeed = false;
					offsetActive = 0;
					AnimationSpeed(1f, 0.3f, 0.5f);
				}
			}
		}
	}

	public virtual void  Update()
	{
		if (startTimer) {
			// Counts down only while the cursor stays on Hover; reaching zero arms drawReady and
			// starts the boss's Ready coroutine.
			if (holdTime > 0) holdTime = holdTime - Time.deltaTime;
			if (holdTime <= 0) {
				startTimer = false;
				drawReady = true;
				EnemyReady();
			}
		}
		if (fadeIn) {
			if (fadeCurr < fadeMax) {
				// At 0.15 per second, a fade from 0 to a fadeMax of 1 takes about 6.7 seconds; the
				// fade-out drops at 0.5 per second.
				fadeAlpha = fadeAlpha + 0.15f * Time.deltaTime;
				fadeCurr = fadeAlpha;
			}
			else {
				fadeIn = false;
			}
		}
		if (fadeOut) {
			if (fadeCurr > fadeMin) {
				fadeAlpha = fadeAlpha - 0.5f * Time.deltaTime;
				fadeCurr = fadeAlpha;
			}
			else {
				fadeOut = false;
			}
		}
		armDrawLeft.animation["ShoulderDraw"].speed = dSpeed;
		// Declared outside the raycast so the Fire1 code can read it. On a miss it keeps its
		// default values, with point at the origin and collider null.
		RaycastHit hitInfo = new RaycastHit();
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray.origin, ray.direction * 1000, out hitInfo)) {
			Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow);
			if (hitInfo.collider.CompareTag("Hover") && !drawReady) {
				startTimer = true;
				holding = true;
			}
			// Leaving Hover before the hold finishes cancels the timer.
			if (!drawReady && holding && !hitInfo.collider.CompareTag("Hover")) {
				startTimer = false;
				holding = false;
				holdTime = 3f;
			}
			// Leaving Hover after the hold finishes is the player's draw: it raises the right arm
			// and makes the boss draw.
			if (drawReady && holding && !hitInfo.collider.CompareTag("Hover")) {
				holding = false;
				DrawArmDual();
				EnemyDraw();
			}
			if (enemyDraw && !hitInfo.collider.CompareTag("Hover")) {
				enemyDraw = false;
				DrawArmDual();
			}
		}
		// Space fires whatever the frozen mode has queued so far and restores normal time.
		if (Input.GetKeyDown(KeyCode.Space) && !bossReady) {
			if (fireDuals) {
				if (vectorCount > 1) {
					// The second point is sent before the first, just as in the two-click path
					// under Fire1.
					armHolder.GetComponent<ArmsHolder>().Switcher((Vector3)dualVectors[1], (int)Input.mousePosition.x);
					armHolder.GetComponent<ArmsHolder>().Switcher((Vector3)dualVectors[0], (int)Input.mousePosition.x);
					dualVectors.Clear();
					shotPOS = 0;
					vectorCount = 0;
					fireDuals = false;
					fireNorm = true;
					Time.timeScale = 1f;
					offsetActive = 0;
				}
				else {
					if (vectorCount > 0) armHolder.GetComponent<ArmsHolder>().Switcher((Vector3)dualVectors[0], (int)Input.mousePosition.x);
					dualVectors.Clear();
					vectorCount = 0;
					fireDuals = false;
					fireNorm = true;
					Time.timeScale = 1f;
					offsetActive = 0;
				}
			}
			// Starts FireShots with however many side-arm points have been queued, which may be
			// none.
			if (fireSideArm) {
				fireSideArm = false;
				fireDuals = false;
				fireNorm = true;
				Time.timeScale = 1f;
				StartCoroutine(FireShots());
			}
		}
		if (Input.GetButtonDown("Fire1") && levelStart) {
			// Captured before the mode code runs. The click that completes a dual queue sets
			// fireNorm true again, and this copy keeps that same click from also firing a normal
			// shot below.
			bool fireNormal = fireNorm;
			if (bossReady) {
				if (drawReady) {
					if (fireNorm) armHolder.GetComponent<ArmsHolder>().DrawShot(hitInfo.point, (int)Input.mousePosition.x);
				}
			}
			if (!bossReady) {
				if (fireDuals) {
					// Accepts at most two clicks; the second click fires both shots at once and
					// unfreezes time.
					if (vectorCount < 2) {
						dualVectors.Push(hitInfo.point);
						vectorCount++;
						shotPOS++;
						if (shotPOS == 1) shotSpot01.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						if (shotPOS == 2) shotSpot02.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
					}
					if (vectorCount == 2) {
						armHolder.GetComponent<ArmsHolder>().Switcher((Vector3)dualVectors[1], (int)Input.mousePosition.x);
						armHolder.GetComponent<ArmsHolder>().Switcher((Vector3)dualVectors[0], (int)Input.mousePosition.x);
						dualVectors.Clear();
						shotPOS = 0;
						vectorCount = 0;
						fireDuals = false;
						fireNorm = true;
						Time.timeScale = 1f;
						offsetActive = 0;
					}
				}
				if (fireSideArm) {
					// Collects up to saVectorCount clicks, moving a marker for each of the first
					// six. When saVectorCount is 0, the first click skips collection and goes
					// straight to FireShots.
					if (vectorCount < saVectorCount) {
						shotPOS++;
						dualVectors.Push(hitInfo.point);
						vectorCount++;
						if (shotPOS == 1) shotSpot01.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						if (shotPOS == 2) shotSpot02.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						if (shotPOS == 3) shotSpot03.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						if (shotPOS == 4) shotSpot04.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						if (shotPOS == 5) shotSpot05.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						if (shotPOS == 6) shotSpot06.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
					}
					if (vectorCount == saVectorCount) {
						fireSideArm = false;
						fireDuals = false;
						Time.timeScale = 1f;
						StartCoroutine(FireShots());
					}
				}
				// Ignores clicks in the bottom 100 pixels, where the mode buttons sit between 10
				// and 70 pixels from the edge.
				if (Input.mousePosition.y > 100) {
					if (fireNormal) armHolder.GetComponent<ArmsHolder>().Switcher(hitInfo.point, (int)Input.mousePosition.x);
					// The collider check handles a raycast that missed. Each matching tag sets
					// hitName before ShootEnemy is called.
					if (enemyReady && gunDrawn && !shooting && hitInfo.collider != null) {
						if (hitInfo.collider.CompareTag("Head")) {
							hitName = "Head";
							ShootEnemy();
							enemyHitCam.active = true;
							mainCam.active = false;
							// A head hit switches to the hit camera and slows time to a tenth,
							// then hands control to the enemy's SlowTime coroutine.
							Time.timeScale = 0.1f;
							StartCoroutine(enemy.GetComponent<OpponentAnimate>().SlowTime());
						}
						if (hitInfo.collider.CompareTag("Spine")) {
							hitName = "Spine";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("ArmL")) {
							hitName = "ArmL";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("ArmR")) {
							hitName = "ArmR";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("ElbowR")) {
							hitName = "ElbowR";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("ElbowL")) {
							hitName = "ElbowL";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("Root")) {
							hitName = "Root";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("LegR")) {
							hitName = "LegR";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("LegL")) {
							hitName = "LegL";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("KneeL")) {
							hitName = "KneeL";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("KneeR")) {
							hitName = "KneeR";
							ShootEnemy();
						}
						if (hitInfo.collider.CompareTag("ShoulderR")) {
							hitName = "ShoulderR";
							ShootEnemy();
						}
					}
				}
			}
		}
	}

	public virtual void  ReadyBoss()
	{
		bossReady = true;
		sphere.SetActive(true);
	}

	public virtual void  FindBoss()
	{
		enemy = GameObject.FindWithTag("Boss");
	}

	public virtual void  FadeIn()
	{
		fadeIn = true;
	}

	public virtual void  FadeOut()
	{
		fadeOut = true;
	}

	/// <summary>
	/// Each call handles at most one queued point, sending the oldest to ShootingArm.MoveSideArm
	/// and dropping it. When the queue is empty, it lowers the side arm, waits, clears the queue,
	/// markers, counters and left reload flags, and redraws the left arm.
	/// </summary>
	public virtual IEnumerator  FireShots()
	{
		if (vectorCount >= 1) {
			armDrawRight.GetComponent<ShootingArm>().MoveSideArm((Vector3)dualVectors[0]);
			vectorCount--;
			dualVectors.RemoveAt(0);
		}
		else {
			armCocker.animation.Play("DrawCockerDn");
			armDrawRight.GetComponent<GunDrawnR>().ResetArm();
			armDrawRight.animation.CrossFade("DrawDown", 0.05f);
			// WaitForSeconds uses scaled time. Both callers set the time scale to 1 before
			// starting this coroutine, so the wait lasts one real second.
			yield return new WaitForSeconds(1f);
			cockArmMesh.renderer.enabled = false;
			dualVectors.Clear();
			offsetActive = 0;
			vectorCount = 0;
			ShootingArm.shotSpotRemove = 0;
			shotPOS = 0;
			ArmsHolder.reloadL = false;
			ArmsHolder.reloadingL = false;
			DrawArmL();
			fireNorm = true;
		}
	}

	public virtual void  StartSideArm()
	{
		cockArmMesh.renderer.enabled = true;
		// The number of clicks to collect matches the right gun's bullet count at the moment the
		// mode opens.
		saVectorCount = ArmsHolder.bulletsR;
		armDrawLeft.animation.CrossFade("DrawDown", 0.05f);
		armDrawRight.animation.CrossFade("Idle2Side", 0.05f);
		armCocker.animation.CrossFade("DrawCocker", 0.05f);
	}

	public virtual void  StartDual()
	{
		saVectorCount = ArmsHolder.bulletsR;
		saVectorCount2 = ArmsHolder.bulletsL;
		// Enters dual mode only when both guns hold a bullet and neither is reloading; otherwise
		// the button press has no effect.
		if (saVectorCount >= 1 && saVectorCount2 >= 1 && !lReloading && !rReloading) {
			ShootingArm.dual = true;
			offsetActive = 100;
			fireDuals = true;
			fireNorm = false;
			Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// Super Speed passes (0.4, 0.72, 1.25) and the end of its countdown passes (1, 0.3, 0.5). Some
	/// of these values are static and shared with ShootingArm, GunDrawnL and GunDrawnR.
	/// </summary>
	public virtual void  AnimationSpeed(float animSpeed, float tweenSpeed, float tweenSpeed2)
	{
		armDrawLeft.animation["IdleArm"].speed = animSpeed;
		armDrawRight.animation["IdleArm"].speed = animSpeed;
		armDrawRight.animation["ShoulderShootR"].speed = animSpeed;
		armDrawLeft.animation["ShoulderShootL"].speed = animSpeed;
		armDrawRight.animation["PrepareShot"].speed = animSpeed;
		armDrawLeft.animation["PrepareShot"].speed = animSpeed;
		ShootingArm.moveSpeed = tweenSpeed;
		GunDrawnL.tweenSpeed = tweenSpeed2;
		GunDrawnR.tweenSpeed = tweenSpeed2;
	}

	public virtual void  StartDraw()
	{
		ready = true;
		enemyReady = false;
		// Setting levelStart is what lets Fire1 clicks reach the shooting code in Update.
		levelStart = true;
		DrawArmR();
		DrawArmL();
	}

	public virtual void  DrawArmL()
	{
		armDrawLeft.animation.Play("ShoulderDraw");
		lReloading = false;
	}

	public virtual void  DrawArmR()
	{
		armDrawRight.animation.Play("ShoulderDraw");
		rReloading = false;
	}

	/// <summary>
	/// Plays the draw on the right arm only, hides the hover sphere, and flags ArmsHolder's gun as
	/// drawn.
	/// </summary>
	public virtual void  DrawArmDual()
	{
		armDrawRight.animation.Play("ShoulderDraw");
		rReloading = false;
		sphere.SetActive(false);
		armHolder.GetComponent<ArmsHolder>().gunDrawn = true;
	}

	/// <summary>
	/// Restores normal time and clears the draw flags, including the static gunDrawn and cocking,
	/// before lowering the left arm and resetting the enemy ragdoll.
	/// </summary>
	public virtual void  ResetScene()
	{
		Time.timeScale = 1f;
		enemyReady = false;
		ready = false;
		gunDrawn = false;
		drawOne = false;
		cocking = false;
		armDrawLeft.animation.Play("DrawDn");
		enemy.GetComponent<OpponentAnimate>().ResetRagdoll();
	}

	public virtual void  DrawSpeed()
	{
		armAnimateLeft.animation["Draw"].speed = dSpeed;
		armDrawLeft.animation["DrawUp"].speed = dSpeed;
	}

	public virtual void  EnemyDraw()
	{
		enemy.GetComponent<BossMain>().Draw();
		armHolder.GetComponent<ArmsHolder>().gunDrawn = true;
	}

	/// <summary>
	/// The boss coroutine runs on this component, so it stops if this object is deactivated.
	/// </summary>
	public virtual void  EnemyReady()
	{
		enemyReady = true;
		StartCoroutine(enemy.GetComponent<BossMain>().Ready());
	}

	public virtual void  ShootEnemy()
	{
	}
}
