/*
 * Runs a two-handed shooting view in which each hand keeps its own loaded round count for the
 * active gun (gunNumber 1, 2 or 3). Update turns a mouse click into a world hit point and passes
 * it to Switcher, which picks a hand, takes a round and sets cockingL/R. LateUpdate then turns
 * that arm toward the point and starts ShootLeft/ShootRight once the aim matches. Reloading, gun
 * switching and the two aimed special modes run as coroutines that share the reload, cocking and
 * fire-mode flags. Static fields (ready, hidden, canChangeWeapon, startReloadLeft/Right,
 * hitObject) and calls into IconCamera, HideScript, ArmHolder and AssetHolder tie this component
 * to the rest of the scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraHit : MonoBehaviour {

	public GUIStyle reloadStyle;
	public GUIStyle dualStyle;
	public GUIStyle sideStyle;
	public GUIStyle attackStyle;
	public GUIStyle bulletNumStyle;
	public GUIStyle bulletNumActiveStyle;
	/// <summary>
	/// Reserve counters shown per gun. SetBulletText fills only the active gun's text and blanks
	/// the other two. Reload loops rewrite the text as they consume reserve rounds.
	/// </summary>
	public TextMesh bulletsNavText;
	public TextMesh bullets45Text;
	public TextMesh bulletsHCText;
	/// <summary>
	/// Holds the world points queued during the dual and side special modes. Update pushes one
	/// point per click, the dual path fires indices 1 and 0 at once, and FireShots removes index 0
	/// each time it aims a side shot. Every mode exit clears it.
	/// </summary>
	public UnityScript.Lang.Array dualVectors = new UnityScript.Lang.Array();
	
	public int testX = 50;
	public int testY = 50;
	public int testW2 = 50;
	public int testH = 50;
	public int iconX = -92;
	public int iconY = 229;
	public int iconW = 30;
	public int iconH = 20;
	public int iconSpace = 50;
	/// <summary>
	/// On-screen markers for the clicked targets of a special. Each is placed as a 32x32 rect
	/// centred on the click (mouse minus 16). ResetShotSpots parks them at x = -900, and
	/// DeleteBulletSideR moves a fired one to x = 900.
	/// </summary>
	public GUITexture shotSpot01;
	public GUITexture shotSpot02;
	public GUITexture shotSpot03;
	public GUITexture shotSpot04;
	public GUITexture shotSpot05;
	public GUITexture shotSpot06;
	/// <summary>
	/// Cylinder objects whose z rotation Update animates one chamber per shot and whose texture is
	/// set from bulletArr by the current loaded count.
	/// </summary>
	public GameObject gunCylinderLeft;
	public GameObject gunCylinderRight;
	public GameObject assetHolder;
	public GameObject specialOverlay;
	public GameObject iconCam;
	public GameObject waveTimer;
	public GameObject specialTimer;
	public GameObject armHolderMain;
	public GameObject hideMain;
	public GameObject armRight;
	public GameObject armLeft;
	public GameObject smoke;
	public GameObject smokeSpotL;
	public GameObject smokeSpotR;
	public GameObject armCocker;
	public GameObject cockArmMesh;
	public GameObject cockArmShirtMesh;
	[System.NonSerialized]
	public static Vector3 hitObject;
	/// <summary>
	/// audioShotL/R are not fixed sources. StartGunL/R and SwitchGunL/R point them at one of the
	/// per-gun shot sources, so play and pitch calls reach whichever source is current at that
	/// moment.
	/// </summary>
	public GameObject audioClickL;
	public GameObject audioClickR;
	public GameObject audioShotL;
	public GameObject audioShotR;
	public GameObject audioShotNavL;
	public GameObject audioShotNavR;
	public GameObject audioShotLColtL;
	public GameObject audioShotLColtR;
	public GameObject audioShotSColtL;
	public GameObject audioShotSColtR;
	public GameObject audioShotHcL;
	public GameObject audioShotHcR;
	public GameObject audioReloadL;
	public GameObject audioReloadR;
	public GameObject audioSpecial;
	public GameObject audioWhiskey;
	public GameObject gunL;
	public GameObject gunR;
	public GameObject navyGunL;
	public GameObject navyGunR;
	public GameObject lColtLGun;
	public GameObject lColtRGun;
	public GameObject hcGunL;
	public GameObject hcGunR;
	public GameObject sColtLGun;
	public GameObject sColtRGun;
	/// <summary>
	/// Animation clip names for the active gun. StartGunL/R and SwitchGunL/R overwrite them, and
	/// the shoot, side-shot and draw paths pass them to CrossFade.
	/// </summary>
	public string sideShotAnimationL;
	public string sideShotAnimationR;
	public string shotAnimationL;
	public string shotAnimationR;
	public string cockAnimationL;
	public string cockAnimationR;
	public GameObject bulletHole;
	/// <summary>
	/// Rest targets each arm turns back toward while resetLeftArm/resetRightArm is set.
	/// </summary>
	public Transform lookAtLeft;
	public Transform lookAtRight;

	/// <summary>
	/// World point each arm aims at for its pending shot, written by Switcher just before
	/// cockingL/R is set.
	/// </summary>
	public Vector3 shotSpotL;
	public Vector3 shotSpotR;
	public int screenLeft;
	/// <summary>
	/// Half the screen width in pixels. Switcher sends clicks with x at or below it to the left
	/// hand first; on a 1280-wide screen that is x &lt;= 640.
	/// </summary>
	public int screenSpot;
	/// <summary>
	/// Points gating the specials. CheckPoints enables specialAttack at 20 or more, and UsePoints
	/// spends 20 per special.
	/// </summary>
	public int myPoints;
	/// <summary>
	/// Per-hand loaded rounds for gun 1, kept in 0..6 and used directly as the index into
	/// bulletArr. Gun 1 reloads never consume a reserve.
	/// </summary>
	int bulletsR = 6;
	int bulletsL = 6;
	/// <summary>
	/// Per-hand loaded rounds for gun 2. coltLBulletsTotal below counts loaded plus reserve rounds:
	/// Switcher lowers it on each normal shot, while reloads only move rounds from
	/// coltLBulletsReserve into a hand.
	/// </summary>
	public int coltLBulletsR = 6;
	public int coltLBulletsL = 6;
	int coltSBulletsR = 6;
	int coltSBulletsL = 6;
	/// <summary>
	/// Per-hand loaded rounds for gun 3. They follow the same total and reserve rules as gun 2,
	/// using hcBulletsTotal and hcBulletsReserve.
	/// </summary>
	public int hcBulletsR = 6;
	public int hcBulletsL = 6;
	/// <summary>
	/// The default here is replaced in Start from AssetHolder, and SetPrefs writes the value back.
	/// </summary>
	public int coltLBulletsTotal = 5;
	public int coltLBulletsReserve;
	public int hcBulletsReserve;
	public int hcBulletsTotal = 5;
	public int leftBulletsL;
	public int rightBulletsL;
	public int leftBulletsR;
	public int rightBulletsR;
	public int bulletReserveR;
	public int bulletReserveL;
	/// <summary>
	/// Active gun, 1 to 3. Almost every branch in this class picks its counters, clips and models
	/// by this value.
	/// </summary>
	public int gunNumber;
	
	public int specialAttackNum;
	/// <summary>
	/// Number of points queued in dualVectors for the current special. In the dual mode it reaching
	/// 2 fires both; in the side mode it counts down as FireShots dequeues.
	/// </summary>
	public int vectorCount;
	
	/// <summary>
	/// Click limit for the side special: the right hand's loaded rounds, read in StartSideArm.
	/// StartDual also stores the right count here and the left count in saVectorCount2, and needs
	/// both to be at least 1.
	/// </summary>
	public int saVectorCount;
	public int saVectorCountL;
	public int saVectorCount2;
	
	/// <summary>
	/// shotPOS picks which marker (1 to 6) the next special click moves. shotSpotRemove counts
	/// fired side shots so DeleteBulletSideR hides the matching marker.
	/// </summary>
	public int shotPOS;
	public int shotSpotRemove;
	public int offsetActive;
	
	public int gCylinderRX;
	public int gCylinderRY;
	public int gCylinderLX;
	public int gCylinderLY;
	/// <summary>
	/// Reload loops set these to 0 at the start and 900 when they finish.
	/// </summary>
	public int offsetReloadR = 100;
	public int offsetReloadL = 100;
	public int gunButtonX = 100;
	public int gunButtonY = 510;
	public int gunButtonWH = 90;
	public int gunButtonSpace = 20;
	
	/// <summary>
	/// Slerp rate factors for the arms. Awake sets 30 for normal aiming and 15 for the side arm;
	/// AnimationSpeed and NormalAnimationSpeed scale moveSpeed by 1.5.
	/// </summary>
	public int moveSpeed = 1;
	public int moveSpeedSideArm = 1;

	/// <summary>
	/// Cylinder z angles in degrees. Each shot lowers the target by 60 (one of six chambers), and
	/// SetGunCylinders sets both to (6 - loaded) * -60, so 4 loaded gives -120.
	/// </summary>
	float currentAngleR;
	float targetAngleR;
	Vector2 buttonSizeR = new Vector2(90, 90);
	Rect buttonRectR;
	public float currentAngleL;
	public float targetAngleL;
	Vector2 buttonSizeL = new Vector2(90, 90);
	Rect buttonRectL;
	
	/// <summary>
	/// Side length used to place the cylinder buttons 90 pixels in from the bottom corners.
	/// </summary>
	int testW = 90;
	
	/// <summary>
	/// reloadL/R means the hand may not fire (empty, reloading or mid switch), and Switcher checks
	/// it. reloadingL/R means a reload or switch coroutine owns the hand; it blocks new reloads and
	/// gun changes.
	/// </summary>
	public bool reloadL;
	public bool reloadR;
	/// <summary>
	/// Set by Switcher when a hand takes a shot and cleared by ShootLeft/ShootRight 0.6 s later.
	/// While set, LateUpdate keeps aiming that arm, and Switcher sends the next click to the other
	/// hand.
	/// </summary>
	public bool cockingL;
	public bool cockingR;
	/// <summary>
	/// Guards so LateUpdate, which runs every frame once the aim matches, starts
	/// ShootLeft/ShootRight only once per shot.
	/// </summary>
	public bool shotLeft;
	public bool shotRight;
	/// <summary>
	/// Marks that the PrepareShot clip has already started for the current shot. Update also waits
	/// for these and the reset flags to be false before applying a gun change.
	/// </summary>
	public bool prepareLeft;
	public bool prepareRight;
	/// <summary>
	/// While set, LateUpdate turns the arm back toward lookAtLeft/lookAtRight and clears the flag
	/// once the rotation matches. Cocking clears it so the two turns do not compete.
	/// </summary>
	public bool resetLeftArm;
	public bool resetRightArm;
	public bool resetLeftArmFunction;
	public bool resetRightArmFunction;
	/// <summary>
	/// True while the arm is lowered. SwitchGunL/R plays the lowering clip only when the arm is not
	/// already down, and the reload and switch paths leave it true for a hand with no rounds.
	/// </summary>
	public bool gunDrawn;
	public bool gunDownL = true;
	public bool gunDownR = true;	
	public bool navActive = true;
	public bool coltLActive;
	public bool coltSActive;
	public bool hcActive;
	/// <summary>
	/// Exactly one click mode is meant to be set at a time. fireNormal fires each click, fireDuals
	/// queues two points, and fireSide queues up to saVectorCount points.
	/// </summary>
	public bool fireNormal = true;
	public bool fireSide;
	public bool fireDuals;
	/// <summary>
	/// LateUpdate turns the right arm toward hitObject while this is set, then clears it and calls
	/// ShootSide.
	/// </summary>
	public bool moveArmSide;
	public bool preparing = true;
	[System.NonSerialized]
	public static bool hidden;
	[System.NonSerialized]
	public static bool canChangeWeapon;
	[System.NonSerialized]
	public static bool ready = true;
	public bool reloadingL;
	public bool reloadingR;
	public bool shotSpinL;
	public bool shotSpinR;
	public bool changeWeapon;
	[System.NonSerialized]
	public static bool specialAttack;
	[System.NonSerialized]
	public static bool startReloadLeft;
	[System.NonSerialized]
	public static bool startReloadRight;
	/// <summary>
	/// When true, Update still draws the debug rays but skips every reload, firing and switching
	/// step.
	/// </summary>
	public bool dead;
	
	public Texture gunCylinderL;
	public Texture gunCylinderR;
	public Texture reloadTextR;
	public Texture reloadTextL;
	/// <summary>
	/// Cylinder textures indexed by loaded round count, so every index from 0 to 6 is read. Awake
	/// reads index 6 for both cylinders.
	/// </summary>
	public Texture[] bulletArr;
	public Texture dualsTexture;
	public Texture SideShotTexture;
	public Texture dualsPicActive;
	public Texture dualsPicLocked;
	public Texture SideShotPicActive;
	public Texture SideShotPicLocked;
	public Texture backGround;
	
	public bool coltGo;
	public bool hcGo;	

	/// <summary>
	/// Resets per-scene state, including the static flags, which outlive any one instance. Start
	/// relies on these values when it builds the button rects and splits ammo.
	/// </summary>
	public virtual void Awake() {
		dead = false;
		screenLeft = (int)(Screen.width * 0.5f);
		canChangeWeapon = false;
		ready = false;
		// These replace the inspector values on every load, so editing moveSpeed in the inspector
		// has no effect.
		moveSpeed = 30;
		moveSpeedSideArm = 15;
		
		screenSpot = (int)(Screen.width * 0.5f);
		bulletsR = 6;
		bulletsL = 6;
		coltLBulletsR = 6;
		coltLBulletsL = 6;
		coltSBulletsR = 6;
		coltSBulletsL = 6;
		hcBulletsR = 6;
		hcBulletsL = 6;
		// Cylinder button corners in GUI pixels, measured from the top-left. On a 1920x1080 screen
		// the right one sits at (1830, 990) and the left at (4, 990).
		gCylinderRX = Screen.width - testW;
		gCylinderRY = Screen.height - testW;
		gCylinderLX = 4;
		gCylinderLY = Screen.height - testW;
		gunCylinderL = bulletArr[6];
		gunCylinderR = bulletArr[6];		
		offsetReloadR = 100;
		offsetReloadL = 100;
		// Gun 1 shot sources by default. Start then reassigns audioShotL/R through StartGunL/R for
		// the gun read from AssetHolder.
		audioShotL = audioShotNavL;
		audioShotR = audioShotNavR;
	}

	public virtual void Start() {
		// Gun number and ammo totals come from AssetHolder's static fields, and the
		// AssetHolder-tagged object is kept for SetPrefs.
		assetHolder = GameObject.FindWithTag("AssetHolder");
		gunNumber = AssetHolder.gunNum;
		coltLBulletsTotal = AssetHolder.coltBullets;
		hcBulletsTotal = AssetHolder.handCannonBullets;
		coltGo = AssetHolder.coltActive;
		hcGo = AssetHolder.hcActive;
		// GetBullets must run first: DivideBullets inside it splits the totals into loaded and
		// reserve counts that the cylinder textures and SetBulletText then read.
		GetBullets(gunNumber);
		StartGunL(gunNumber);
		StartGunR(gunNumber);
		changeWeapon = false;
		// DivideBullets already wrote both reserve texts; this blanks the ones for guns that are
		// not active.
		SetBulletText(gunNumber);
		buttonRectR = new Rect(gCylinderRX, gCylinderRY, buttonSizeR.x, buttonSizeR.y);
		buttonRectL = new Rect(gCylinderLX, gCylinderLY, buttonSizeL.x, buttonSizeL.y);
		gunButtonWH = 60;
		specialAttack = false;
	}

	/// <summary>
	/// Shows the reserve count of the active gun only. Gun 1 has no reserve, so it shows a fixed
	/// "(~)" instead. Values other than 1 to 3 leave all three texts unchanged.
	/// </summary>
	public virtual void SetBulletText(int lNum){
		if(lNum == 1){
			bulletsNavText.text = "(~)";
			bullets45Text.text = string.Empty;
			bulletsHCText.text = string.Empty;
		}else if(lNum == 2){
			bulletsNavText.text = string.Empty;
			bullets45Text.text = coltLBulletsReserve.ToString();
			bulletsHCText.text = string.Empty;
		}else if(lNum == 3){
			bulletsNavText.text = string.Empty;
			bullets45Text.text = string.Empty;
			bulletsHCText.text = hcBulletsReserve.ToString();
		}
	}
	
	/// <summary>
	/// Copies the remaining totals (loaded plus reserve, as lowered by Switcher) back to
	/// AssetHolder before asking it to store its end-of-level values.
	/// </summary>
	public virtual void SetPrefs(){
		AssetHolder.coltBullets = coltLBulletsTotal;
		AssetHolder.handCannonBullets = hcBulletsTotal;
		((AssetHolder)assetHolder.GetComponent(typeof(AssetHolder))).SetEndLevelPrefs();
	}

	public virtual void Update() {
		// hitM.point is the world point under the mouse and is used as the target for every click
		// this frame. If the ray hits nothing it keeps the default zero vector.
		RaycastHit hitM = new RaycastHit();
		Ray ray = camera.ScreenPointToRay(Input.mousePosition); 
		if(Physics.Raycast(ray.origin, ray.direction * 1000, out hitM)) 
		      Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow);
		
		// This forward ray from the camera only feeds the debug line drawn in the editor.
		RaycastHit coverM = new RaycastHit();
		Ray coverRay = new Ray(transform.position, transform.forward); 
		if(Physics.Raycast(coverRay.origin, coverRay.direction * 1000, out coverM)) 
		    Debug.DrawRay(coverRay.origin, coverRay.direction * 1000, Color.yellow);
		if(!dead){
		// Handles a reload request from outside. Only the branch for the active gun can match, and
		// it is skipped if that hand is already reloading, blocked, or holding all 6 rounds.
		if(startReloadLeft){
			startReloadLeft = false;
			if(gunNumber == 1 && !reloadingL && !reloadL && bulletsL < 6){
				reloadingL = true;
				reloadL = true;
				offsetReloadL = 0;
				StartCoroutine(ReloadL(bulletsL));
			}
			if(gunNumber == 2 && !reloadingL && !reloadL && coltLBulletsL < 6){
				reloadingL = true;
				reloadL = true;
				offsetReloadL = 0;
				StartCoroutine(ReloadL(coltLBulletsL));
			}
			if(gunNumber == 3 && !reloadingL && !reloadL && hcBulletsL < 6){
				reloadingL = true;
				reloadL = true;
				offsetReloadL = 0;
				StartCoroutine(ReloadL(hcBulletsL));
			}
		}
		if(startReloadRight){
			startReloadRight = false;
			if(gunNumber == 1 && !reloadingR && !reloadR && bulletsR < 6){
				reloadingR = true;
				reloadR = true;
				offsetReloadR = 0;
				StartCoroutine(ReloadR(bulletsR));
			}
			if(gunNumber == 2 && !reloadingR && !reloadR && coltLBulletsR < 6){
				reloadingR = true;
				reloadR = true;
				offsetReloadR = 0;
				StartCoroutine(ReloadR(coltLBulletsR));
			}
			if(gunNumber == 3 && !reloadingR && !reloadR && hcBulletsR < 6){
				reloadingR = true;
				reloadR = true;
				offsetReloadR = 0;
				StartCoroutine(ReloadR(hcBulletsR));
			}
		}
		if(ready){ 
			// DeleteBulletL/R set these after a shot. Each moves the target one chamber (60
			// degrees) further round.
			if(shotSpinL){
				shotSpinL = false;
				targetAngleL += -60;
			}
			if(shotSpinR){
				shotSpinR = false;
				targetAngleR += -60;
			}
			// The current angle moves 3 degrees per frame, so one chamber takes 20 frames. Because
			// every target is a multiple of 60 and 3 divides 60, it lands exactly on the target.
			if(currentAngleR > targetAngleR) currentAngleR -= 3;
			if(currentAngleL > targetAngleL) currentAngleL -= 3;
			if(currentAngleL > targetAngleL){
				var ang = Mathf.LerpAngle(currentAngleL, targetAngleL, Time.deltaTime * 2);
				gunCylinderLeft.transform.eulerAngles = new Vector3(0, 180, ang);
			}
			if(currentAngleR > targetAngleR){
				var ang = Mathf.LerpAngle(currentAngleR, targetAngleR, Time.deltaTime * 2);
				gunCylinderRight.transform.eulerAngles = new Vector3(0, 180, ang);
			}			
			if(Input.GetButtonDown("Fire1")){ 
				// Clicks in the bottom 90 pixels are ignored. Mouse y counts from the bottom, so
				// that band holds the 90-pixel cylinder buttons.
				if(Input.mousePosition.y > 90){
 					Vector3 appTouchPositionArm = new Vector3(0, 0, 0);
 					appTouchPositionArm = Input.mousePosition;
					if(fireNormal == true) Switcher(hitM.point, (int)Input.mousePosition.x);
					// Dual mode: the first two clicks are queued with markers, then both points
					// are fired in the same frame. Both Switcher calls pass the last click's x.
					// The first call takes the preferred hand, and the second falls to the other
					// hand because the first is now cocking.
					if(fireDuals == true) {
						if(vectorCount < 2){
							dualVectors.Push(hitM.point);
							vectorCount += 1;
							shotPOS += 1;
							if(shotPOS == 1) shotSpot01.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
							if(shotPOS == 2) shotSpot02.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						}
						if(vectorCount == 2) {
							fireDuals = false;
							// Index 1 is the second click. It goes first, so it takes the hand
							// chosen by the side of the screen it was made on.
							Switcher((Vector3) dualVectors[1], (int)Input.mousePosition.x);
							Switcher((Vector3) dualVectors[0], (int)Input.mousePosition.x);
							dualVectors.Clear();
							shotPOS = 0;
							vectorCount = 0;
							fireNormal = true;
							Time.timeScale = 1;
							offsetActive = 0;
							((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
							specialOverlay.SetActive(false);
							((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ResetActiveSpecials();
						}
					}
					// Side mode: each click queues a point until the count reaches the right
					// hand's loaded rounds. For example, with 4 loaded the fourth click starts
					// FireShots, which fires them one after another.
					if(fireSide == true) {
						if(vectorCount < saVectorCount){
							shotPOS += 1;
							dualVectors.Push(hitM.point);
							vectorCount += 1;
							if(shotPOS == 1) shotSpot01.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
							if(shotPOS == 2) shotSpot02.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
							if(shotPOS == 3) shotSpot03.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
							if(shotPOS == 4) shotSpot04.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
							if(shotPOS == 5) shotSpot05.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
							if(shotPOS == 6) shotSpot06.pixelInset = new Rect(Input.mousePosition.x - 16, Input.mousePosition.y - 16, 32, 32);
						}
						if(vectorCount == saVectorCount){
							fireSide = false;
							fireDuals = false;
							specialOverlay.SetActive(false);
							Time.timeScale = 1;
							StartCoroutine(FireShots());
						}
					}
				}
			}
			// Space ends side-mode target picking early and fires only the points queued so far.
			if(Input.GetKeyDown (KeyCode.Space)) { 
				if(fireSide == true){
					fireSide = false;
					fireDuals = false;
					specialOverlay.SetActive(false);
					Time.timeScale = 1;
					StartCoroutine(FireShots());	
				}
			}
			// Manual reload: for the active gun, each hand that is not busy and holds fewer than 6
			// rounds starts its own reload coroutine, so both hands can reload at once.
			if(Input.GetKeyDown (KeyCode.R)) { 
				if(gunNumber == 1){
					if(!reloadingR && !reloadR && bulletsR < 6){
						reloadingR = true;
						reloadR = true;
						offsetReloadR = 0;
						StartCoroutine(ReloadR(bulletsR));
					}
					if(!reloadingL && !reloadL && bulletsL < 6){
						reloadingL = true;
						reloadL = true;
						offsetReloadL = 0;
						StartCoroutine(ReloadL(bulletsL));
					}
				}
				if(gunNumber == 2){
					if(!reloadingR && !reloadR && coltLBulletsR < 6){
						reloadingR = true;
						reloadR = true;
						offsetReloadR = 0;
						StartCoroutine(ReloadR(coltLBulletsR));
					}
					if(!reloadingL && !reloadL && coltLBulletsL < 6){
						reloadingL = true;
						reloadL = true;
						offsetReloadL = 0;
						StartCoroutine(ReloadL(coltLBulletsL));
					}
				}
				if(gunNumber == 3){
					if(!reloadingR && !reloadR && hcBulletsR < 6){
						reloadingR = true;
						reloadR = true;
						offsetReloadR = 0;
						StartCoroutine(ReloadR(hcBulletsR));
					}
					if(!reloadingL && !reloadL && hcBulletsL < 6){
						reloadingL = true;
						reloadL = true;
						offsetReloadL = 0;
						StartCoroutine(ReloadL(hcBulletsL));
					}
				}
			}
		}
		// Gun changes need both hands free of reload and switch coroutines. Guns 2 and 3 also need
		// at least one loaded round in either hand; reserve rounds alone do not count.
		if(!reloadingL && !reloadingR && canChangeWeapon){
			if(Input.GetKeyDown (KeyCode.Alpha1) && gunNumber != 1) { // Navy
				gunNumber = 1;
				PlayerPrefs.SetInt("GunNumber", 1);
				changeWeapon = true;
				((IconCamera)iconCam.GetComponent(typeof(IconCamera))).SelectGun("IconNavy");
				SetBulletText(gunNumber);
			}else if(fireNormal && !HitScript.special)((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
			if(Input.GetKeyDown (KeyCode.Alpha2) && gunNumber != 2) { // Colt L
				if(coltLBulletsR > 0 || coltLBulletsL > 0){
					gunNumber = 2;
					PlayerPrefs.SetInt("GunNumber", 2);
					changeWeapon = true;
					((IconCamera)iconCam.GetComponent(typeof(IconCamera))).SelectGun("IconColt");
					SetBulletText(gunNumber);
				}
			}else if(fireNormal && !HitScript.special)((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
			if(Input.GetKeyDown (KeyCode.Alpha3) && gunNumber != 3) { // HC
				if(hcBulletsR > 0 || hcBulletsL > 0){
					gunNumber = 3;
					PlayerPrefs.SetInt("GunNumber", 3);
					changeWeapon = true;
					((IconCamera)iconCam.GetComponent(typeof(IconCamera))).SelectGun("IconHC");
					SetBulletText(gunNumber);
				}	
			}else if(fireNormal && !HitScript.special)((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
			// A requested change waits until neither arm is returning to rest or preparing a shot.
			// It then updates HideScript, the cylinder textures and angles, and starts the switch
			// coroutine for each hand.
			if(changeWeapon && !resetLeftArm && !resetRightArm && !prepareLeft && !prepareRight){
				changeWeapon = false; 
				((HideScript)hideMain.GetComponent(typeof(HideScript))).gunNumber = gunNumber;
				GetBulletsSwitch(gunNumber);
				SetGunCylinders(gunNumber);
				StartCoroutine(SwitchGunL(gunNumber));
				StartCoroutine(SwitchGunR(gunNumber));
			}
		}
		}
	}
	
	/// <summary>
	/// Runs after the animation update so the arm rotations written here are the ones that are
	/// shown.
	/// </summary>
	public virtual void LateUpdate () {
		if(cockingL){
			resetLeftArm = false;
			// Each frame the arm turns part of the way toward the target, using a rate of
			// deltaTime * moveSpeed. At 60 fps with moveSpeed 30 that is 0.5, so half the
			// remaining angle is covered each frame.
			var leftArmLookRot = Quaternion.LookRotation(shotSpotL - armLeft.transform.position);
			armLeft.transform.rotation = Quaternion.Slerp(armLeft.transform.rotation, leftArmLookRot, Time.deltaTime * moveSpeed);
			if(!prepareLeft) PrepareShotL();
			// Unity's Quaternion equality is approximate, so the turn eventually matches and the
			// shot starts. shotLeft keeps it from starting again on later frames.
			if(leftArmLookRot == armLeft.transform.rotation && !shotLeft) StartCoroutine(ShootLeft());
		}
		if(resetLeftArm){			
			var lookRotSafeL = Quaternion.LookRotation(lookAtLeft.position - armLeft.transform.position);
			armLeft.transform.rotation = Quaternion.Slerp(armLeft.transform.rotation, lookRotSafeL, Time.deltaTime * moveSpeed);
			if(lookRotSafeL == armLeft.transform.rotation) resetLeftArm = false;
		}
		if(cockingR){
			resetRightArm = false;
			var rightArmLookRot = Quaternion.LookRotation(shotSpotR - armRight.transform.position);
			armRight.transform.rotation = Quaternion.Slerp(armRight.transform.rotation, rightArmLookRot, Time.deltaTime * moveSpeed);
			if(!prepareRight) PrepareShotR();
			if(rightArmLookRot == armRight.transform.rotation && !shotRight) StartCoroutine(ShootRight());
		}
		if(resetRightArm){
			var lookRotSafeR = Quaternion.LookRotation(lookAtRight.position - armRight.transform.position);
			armRight.transform.rotation = Quaternion.Slerp(armRight.transform.rotation, lookRotSafeR, Time.deltaTime * moveSpeed);
			if(lookRotSafeR == armRight.transform.rotation) resetRightArm = false;
		}
		// Side special: the right arm turns at the slower side speed. Once aimed, it fires through
		// ShootSide, which chains to the next queued point.
		if(moveArmSide){
			var lookSide = Quaternion.LookRotation(hitObject - armRight.transform.position);
			armRight.transform.rotation = Quaternion.Slerp(armRight.transform.rotation, lookSide, Time.deltaTime * moveSpeedSideArm);
			if(lookSide == armRight.transform.rotation){
				moveArmSide = false;
				ShootSide();
			}
		}
	}

	/// <summary>
	/// Icon counterpart of key 1. It applies the cylinder angles at once and leaves the model swap
	/// to Update through changeWeapon. When switching is blocked, it turns the icon camera's ready
	/// flags back on so the icons respond again.
	/// </summary>
	public virtual void GunIconNavy(){
		if(!reloadingL && !reloadingR && canChangeWeapon) { // Navy
			if(gunNumber != 1){
				gunNumber = 1;
				PlayerPrefs.SetInt("GunNumber", 1);
				changeWeapon = true;
				SetGunCylinders(1);
				SetBulletText(gunNumber);
			}
		}else{
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true; 
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		}
	}
	
	/// <summary>
	/// Icon counterpart of key 2. Like the key, it needs a loaded round in either hand.
	/// </summary>
	public virtual void GunIconColt(){
		if(!reloadingL && !reloadingR && canChangeWeapon) { // Colt L
			if(gunNumber != 2){
				if(coltLBulletsR > 0 || coltLBulletsL > 0){
					gunNumber = 2;
					PlayerPrefs.SetInt("GunNumber", 2);
					changeWeapon = true;
					SetGunCylinders(2);
					SetBulletText(gunNumber);
				}
			}
		}else{
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true; 
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		}
	}
	
	/// <summary>
	/// Icon counterpart of key 3. Like the key, it needs a loaded round in either hand.
	/// </summary>
	public virtual void GunIconHC(){
		if(!reloadingL && !reloadingR && canChangeWeapon) { // HC
			if(gunNumber != 3){
				if(hcBulletsR > 0 || hcBulletsL > 0){
					gunNumber = 3;
					PlayerPrefs.SetInt("GunNumber", 3);
					changeWeapon = true;
					SetGunCylinders(3);
					SetBulletText(gunNumber);
				}	
			}
		}else{
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true; 
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		}
	}

	/// <summary>
	/// Starts the slow-motion special. It shows the overlay, blocks the icons and hiding, and lets
	/// AnimationSpeed slow time. NormalAnimationSpeed undoes all of this.
	/// </summary>
	public virtual void SpecialIconSlow(){
		specialOverlay.SetActive(true);
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
		HideScript.canHide = false;
		audioSpecial.audio.Play();
		AnimationSpeed();
	}
	
	/// <summary>
	/// Spends 20 points before StartDual checks ammo. StartDual refunds them if it cannot start.
	/// </summary>
	public virtual void SpecialIconDual(){
		specialOverlay.SetActive(true);
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
		UsePoints();
		HideScript.canHide = false;
		audioSpecial.audio.Play();
		StartDual();
		specialAttack = false;
	}
	
	/// <summary>
	/// Turns off normal and dual clicks before StartSideArm sets the click limit. fireSide is set
	/// last, so Update queues targets only after setup is done.
	/// </summary>
	public virtual void SpecialIconSide(){
		specialOverlay.SetActive(true);
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = false;
		offsetActive = 100;
		fireDuals = false;
		fireNormal = false;
		UsePoints();
		HideScript.canHide = false;
		audioSpecial.audio.Play();
		StartSideArm();
		specialAttack = false;
		fireSide = true;
	}

	/// <summary>
	/// Called when the dual timer ends. It fires whatever was queued (zero, one or two points, with
	/// length checks so a short queue is never indexed), then restores normal fire, time and icons.
	/// </summary>
	public virtual void DualTimesUp(){
		if(fireDuals){
			fireDuals = false;
			if(dualVectors.length>1) Switcher((Vector3) dualVectors[1], (int)Input.mousePosition.x);
			if(dualVectors.length>0) Switcher((Vector3) dualVectors[0], (int)Input.mousePosition.x);
			specialOverlay.SetActive(false);
			dualVectors.Clear();
			shotPOS = 0;
			vectorCount = 0;
			HideScript.canHide = true;
			HitScript.special = false;
			fireNormal = true;
			Time.timeScale = 1;
			offsetActive = 0;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ResetActiveSpecials();
		}
	}
	
	/// <summary>
	/// Called when the side timer ends. FireShots fires the queued points, or goes straight to
	/// cleanup if none were picked.
	/// </summary>
	public virtual void SideTimesUp(){
		if(fireSide){
			fireSide = false;
			fireDuals = false;
			specialOverlay.SetActive(false);
			Time.timeScale = 1;
			StartCoroutine(FireShots());
			HitScript.special = false;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ResetActiveSpecials();
		}
	}

	/// <summary>
	/// The int cast rounds down: moveSpeed 30 becomes 45, and NormalAnimationSpeed later divides 45
	/// by 1.5 to get back 30. Time runs at half speed and the current shot sounds drop an octave.
	/// </summary>
	public virtual void AnimationSpeed(){
		moveSpeed = (int)(moveSpeed * 1.5f);
		Time.timeScale = 0.5f;
		StartCoroutine(((SpecialAttackTimer)specialTimer.GetComponent(typeof(SpecialAttackTimer))).StartSlow());
		OpponentShoot.startSlow = true;
		OpponentShoot.slowMotion = true;
		audioShotL.audio.pitch = 0.5f;
		audioShotR.audio.pitch = 0.5f;
	}

	/// <summary>
	/// Undoes AnimationSpeed and resets the shared special flags and icons. The pitch reset reaches
	/// whichever shot sources are current.
	/// </summary>
	public virtual void NormalAnimationSpeed(){
		moveSpeed = (int)(moveSpeed / 1.5f);
		specialOverlay.SetActive(false);
		Time.timeScale = 1;
		OpponentShoot.stopSlow = true;
		OpponentShoot.slowMotion = false;
		HitScript.special = false;
		HideScript.canHide = true;
		audioShotL.audio.pitch = 1.0f;
		audioShotR.audio.pitch = 1.0f;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ResetActiveSpecials();
	}
	
	/// <summary>
	/// Raises both arms, then queues IdleArm once the draw clip finishes. It plays each gun's cock
	/// clip and enables switching.
	/// </summary>
	public virtual void DrawWeapons(){
		armLeft.animation.CrossFade("ShoulderDraw", 0.01f);
		armLeft.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
		armRight.animation.CrossFade("ShoulderDraw", 0.01f);
		armRight.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
		gunL.animation.CrossFade(cockAnimationL, 0.01f);
		gunR.animation.CrossFade(cockAnimationR, 0.01f);
		gunDownL = false;
		gunDownR = false;
		canChangeWeapon = true;
	}

	/// <summary>
	/// For example, 45 points become 25 and specialAttack stays on; 35 become 15 and it turns off.
	/// </summary>
	public virtual void UsePoints(){
		myPoints -= 20;
		CheckPoints();
	}
	
	public virtual void CheckPoints(){
		if(myPoints >= 20)specialAttack = true;
		else specialAttack = false;
	}
	
	/// <summary>
	/// Dual needs at least one round in each hand of the active gun and no reload in progress. It
	/// then sets time scale to 0.01 so the scene barely moves while targets are picked. Otherwise
	/// it refunds the 20 points, counts the attempt in AssetHolder.dualNum and brings the icons
	/// back.
	/// </summary>
	public virtual void StartDual(){
		if(gunNumber == 1){
			saVectorCount = bulletsR;
			saVectorCount2 = bulletsL;
		}
		if(gunNumber == 2){
			saVectorCount = coltLBulletsR;
			saVectorCount2 = coltLBulletsL;
		}
		if(gunNumber == 3){
			saVectorCount = hcBulletsR;
			saVectorCount2 = hcBulletsL;
		}
		if(saVectorCount >= 1 && saVectorCount2 >= 1 && !reloadingL && !reloadingR){
			Time.timeScale = 0.01f;
			offsetActive = 100;
			fireDuals = true;
			fireNormal = false;
			StartCoroutine(((SpecialAttackTimer)specialTimer.GetComponent(typeof(SpecialAttackTimer))).StartDual());
		}else{
			AssetHolder.dualNum += 1;
			myPoints += 20;
			HideScript.canHide = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).IconsUp();
			specialOverlay.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the cocking arm meshes and caps side-mode clicks at the right hand's loaded rounds. It
	/// lowers the left arm and swings the right arm to the side.
	/// </summary>
	public virtual void StartSideArm(){
		cockArmMesh.renderer.enabled = true;
		cockArmShirtMesh.renderer.enabled = true;
		if(gunNumber == 1) saVectorCount = bulletsR;
		if(gunNumber == 2) saVectorCount = coltLBulletsR;
		if(gunNumber == 3) saVectorCount = hcBulletsR;
		armLeft.animation.CrossFade("DrawDown", 0.05f);
		armRight.animation.CrossFade("Idle2Side", 0.05f);
		armCocker.animation.CrossFade("DrawCocker", 0.05f);
	}

	/// <summary>
	/// Fires one side shot from the right hand. DeleteBulletSideR takes the round at once, and
	/// FireShots then aims at the next point. This loops through MoveSideArm, LateUpdate and back
	/// here until the queue is empty.
	/// </summary>
	public virtual void ShootSide(){
		shotSpotRemove += 1;
		audioShotR.audio.Play();
		((ArmRay)armRight.GetComponent(typeof(ArmRay))).gunStrength = gunNumber;
		((ArmRay)armRight.GetComponent(typeof(ArmRay))).castRay = true;
		var smokey = (GameObject)Instantiate(smoke, smokeSpotR.transform.position, smokeSpotR.transform.rotation);
		DeleteBulletSideR(shotSpotRemove);
		armCocker.animation.CrossFade("CockAction", 0.05f);
		gunR.animation.CrossFade(sideShotAnimationR, 0.01f);
		StartCoroutine(FireShots());
	}

	/// <summary>
	/// When no points remain: lower the right arm if it is empty, otherwise redraw it; wait 1 s
	/// (time scale is already back to 1); then reset the special's counters. The left hand's
	/// blocking flags are cleared so DrawArmL can raise it.
	/// </summary>
	public virtual IEnumerator FireShots () {
		if(vectorCount >= 1){
			MoveSideArm((Vector3) dualVectors[0]);
			vectorCount -= 1;
			dualVectors.RemoveAt(0);
		}else{
			armCocker.animation.Play("DrawCockerDn");
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ready = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ResetActiveSpecials();
			// An empty right hand stays down with gunDownR set. The reload that DeleteBulletSideR
			// started refills it.
			if((gunNumber == 1 && bulletsR == 0) || (gunNumber == 2 && coltLBulletsR == 0) || (gunNumber == 3 && hcBulletsR == 0)){
				armRight.animation.CrossFade("DrawDown");
				gunDownR = true;
			}else armRight.animation.CrossFade("ShoulderDraw");
			yield return new WaitForSeconds (1.0f);
			resetRightArm = true;
			cockArmMesh.renderer.enabled = false;
			cockArmShirtMesh.renderer.enabled = false;
			dualVectors.Clear();
			offsetActive = 0;
			vectorCount = 0;
			shotSpotRemove = 0;
			shotPOS = 0;
			reloadL = false;
			reloadingL = false;
			StartCoroutine(DrawArmL());
			fireNormal = true;
			HideScript.canHide = true;
			CheckPoints();
		}
	}

	public virtual void MoveSideArm(Vector3 hitSpot){
		hitObject = hitSpot;
		preparing = true;
		moveArmSide = true;
	}

	/// <summary>
	/// Moves all six markers off the left edge. Both hands call it on every normal shot.
	/// </summary>
	public virtual void ResetShotSpots(){
		shotSpot01.pixelInset = new Rect(-900, 0, 32, 32);
		shotSpot02.pixelInset = new Rect(-900, 0, 32, 32);
		shotSpot03.pixelInset = new Rect(-900, 0, 32, 32);
		shotSpot04.pixelInset = new Rect(-900, 0, 32, 32);
		shotSpot05.pixelInset = new Rect(-900, 0, 32, 32);
		shotSpot06.pixelInset = new Rect(-900, 0, 32, 32);
	}
	
	public virtual void PrepareShotL(){
		prepareLeft = true;
		armLeft.animation.CrossFade("PrepareShot", 0.01f);
	}
	
	/// <summary>
	/// Gun 3 sends strength 4 to ArmRay, and the other guns send their own number. After 0.6 s the
	/// arm returns to idle only if nothing else has taken it over. If ready is false no shot is
	/// fired, but the flags are still cleared so the hand can take the next click.
	/// </summary>
	public virtual IEnumerator ShootLeft() {
		if(ready){
			shotLeft = true;
			if(gunNumber != 3)((ArmRay)armLeft.GetComponent(typeof(ArmRay))).gunStrength = gunNumber;
			else ((ArmRay)armLeft.GetComponent(typeof(ArmRay))).gunStrength = 4;
			armLeft.animation.CrossFade("ShoulderShootL", 0.01f);
			gunL.animation.CrossFade(shotAnimationL, 0.01f);
			audioShotL.audio.Play();
			((ArmRay)armLeft.GetComponent(typeof(ArmRay))).castRay = true;
			var smokey = (GameObject)Instantiate(smoke, smokeSpotL.transform.position, smokeSpotL.transform.rotation);
			ResetShotSpots();
			HideScript.canHide = true;
			yield return new WaitForSeconds (0.6f);
			if(!reloadL && !fireSide && ready && !changeWeapon) armLeft.animation.CrossFade("IdleArm", 0.01f);
			resetLeftArm = true;
			prepareLeft = false;
			cockingL = false;
			shotLeft = false;
		}else{
			resetLeftArm = true;
			prepareLeft = false;
			cockingL = false;
			shotLeft = false;
		}
	}
	
	public virtual void PrepareShotR(){
		prepareRight = true;
		armRight.animation.CrossFade("PrepareShot", 0.01f);
	}
	
	/// <summary>
	/// Mirrors ShootLeft for the right hand. Its idle check after the wait looks only at reloadR
	/// and ready.
	/// </summary>
	public virtual IEnumerator ShootRight(){
		if(ready){
			shotRight = true;
			armRight.animation.CrossFade("ShoulderShootR", 0.01f);
			gunR.animation.CrossFade(shotAnimationR, 0.01f);
			audioShotR.audio.Play();
			if(gunNumber != 3)((ArmRay)armRight.GetComponent(typeof(ArmRay))).gunStrength = gunNumber;
			else ((ArmRay)armRight.GetComponent(typeof(ArmRay))).gunStrength = 4;
			((ArmRay)armRight.GetComponent(typeof(ArmRay))).castRay = true;
			var smokey = (GameObject)Instantiate(smoke, smokeSpotR.transform.position, smokeSpotR.transform.rotation);
			ResetShotSpots();
			HideScript.canHide = true;
			yield return new WaitForSeconds (0.6f);
			if(!reloadR && ready) armRight.animation.CrossFade("IdleArm", 0.01f);
			resetRightArm = true;
			prepareRight = false;
			cockingR = false;
			shotRight = false;
		}else{
			resetRightArm = true;
			prepareRight = false;
			cockingR = false;
			shotRight = false;
		}
	}

	/// <summary>
	/// Picks a hand for a click and takes a round from it. The screen half sets the preferred hand.
	/// If that hand is cocking, the other hand fires when it is free; if the preferred hand is
	/// reloading, the other hand is tried. For example, with screenSpot 640 a click at x = 700 goes
	/// right, or left if the right hand is mid shot.
	/// </summary>
	public virtual void Switcher(Vector3 hitSpot, int mousePOS){
		// The empty click sounds only when both hands are blocked.
		if(reloadL && reloadR)audioClickL.audio.Play();
		if(mousePOS <= screenSpot){
			if(reloadL == false){
				if(cockingL == false){
					if(gunNumber == 1){
						// Each branch takes one round; guns 2 and 3 also lower the running total.
						// The last round blocks the hand and tells GunDrawnL it has no ammo, and
						// DeleteBulletL starts the reload.
						bulletsL -= 1;
						if(bulletsL < 1){
							reloadL = true;
							GunDrawnL.haveAmmo = false;
						}
					}
					if(gunNumber == 2){
						coltLBulletsL -= 1;
						coltLBulletsTotal -= 1;
						if(coltLBulletsL < 1){
							reloadL = true;
							GunDrawnL.haveAmmo = false;
						}
					}
					if(gunNumber == 3){
						hcBulletsL -= 1;
						hcBulletsTotal -= 1;
						if(hcBulletsL < 1){
							reloadL = true;
							GunDrawnL.haveAmmo = false;
						}
					}
					shotSpotL = hitSpot;
					cockingL = true;
					StartCoroutine(DeleteBulletL());
				}else if(reloadR == false){
					if(cockingR == false){
						if(gunNumber == 1){
							bulletsR -= 1;
							if(bulletsR < 1){
								reloadR = true;
								GunDrawnR.haveAmmo = false;
							}
						}
						if(gunNumber == 2){
							coltLBulletsR -= 1;
							coltLBulletsTotal -= 1;
							if(coltLBulletsR < 1){
								reloadR = true;
								GunDrawnR.haveAmmo = false;
							}
						}
						if(gunNumber == 3){
							hcBulletsR -= 1;
							hcBulletsTotal -= 1;
							if(hcBulletsR < 1){
								reloadR = true;
								GunDrawnR.haveAmmo = false;
							}
						}
				    	shotSpotR = hitSpot;
						StartCoroutine(DeleteBulletR());
				    	cockingR = true;
					}
				}
			}else if(reloadR == false){
				if(cockingR == false){
					if(gunNumber == 1){
						bulletsR -= 1;
						if(bulletsR < 1){
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
					}
					if(gunNumber == 2){
						coltLBulletsR -= 1;
						coltLBulletsTotal -= 1;
						if(coltLBulletsR < 1){
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
					}
					if(gunNumber == 3){
						hcBulletsR -= 1;
						hcBulletsTotal -= 1;
						if(hcBulletsR < 1){
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
					}
					shotSpotR = hitSpot;
					cockingR = true;
					StartCoroutine(DeleteBulletR());
				}
			}
		}else{
			if(reloadR == false){
				if(cockingR == false){
					if(gunNumber == 1){
						bulletsR -= 1;
						if(bulletsR < 1){
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
					}
					if(gunNumber == 2){
						coltLBulletsR -= 1;
						coltLBulletsTotal -= 1;
						if(coltLBulletsR < 1){
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
					}
					if(gunNumber == 3){
						hcBulletsR -= 1;
						hcBulletsTotal -= 1;
						if(hcBulletsR < 1){
							reloadR = true;
							GunDrawnR.haveAmmo = false;
						}
					}
					shotSpotR = hitSpot;
					cockingR = true;
					StartCoroutine(DeleteBulletR());
				}else if(reloadL == false){
					if(cockingL == false){
						if(gunNumber == 1){
							bulletsL -= 1;
							if(bulletsL < 1){
								reloadL = true;
								GunDrawnL.haveAmmo = false;
							}
						}
						if(gunNumber == 2){
							coltLBulletsL -= 1;
							coltLBulletsTotal -= 1;
							if(coltLBulletsL < 1){
								reloadL = true;
								GunDrawnL.haveAmmo = false;
							}
						}
						if(gunNumber == 3){
							hcBulletsL -= 1;
							hcBulletsTotal -= 1;
							if(hcBulletsL < 1){
								reloadL = true;
								GunDrawnL.haveAmmo = false;
							}
						}
						shotSpotL = hitSpot;
						cockingL = true;
						StartCoroutine(DeleteBulletL());
					}
				}
			}else if(reloadL == false){
				if(cockingL == false){
					if(gunNumber == 1){
						bulletsL -= 1;
						if(bulletsL < 1){
							reloadL = true;
							GunDrawnL.haveAmmo = false;
						}
					}
					if(gunNumber == 2){
						coltLBulletsL -= 1;
						coltLBulletsTotal -= 1;
						if(coltLBulletsL < 1){
							reloadL = true;
							GunDrawnL.haveAmmo = false;
						}
					}
					if(gunNumber == 3){
						hcBulletsL -= 1;
						hcBulletsTotal -= 1;
						if(hcBulletsL < 1){
							reloadL = true;
							GunDrawnL.haveAmmo = false;
						}
					}
					shotSpotL = hitSpot;
					cockingL = true;
					StartCoroutine(DeleteBulletL());
				}
			}
		}
	}

	/// <summary>
	/// Runs 0.3 s after a left shot. Each else binds to the inner if(ready), so only the branch for
	/// the gun active after the wait runs. If ready is true, an empty hand starts reloading from 0
	/// and the cylinder texture and spin update. If not, the round is handed back and the hand
	/// unblocked.
	/// </summary>
	public virtual IEnumerator DeleteBulletL(){
		yield return new WaitForSeconds(0.3f);
			if(gunNumber == 1)if(ready){
				if(bulletsL == 0){
					offsetReloadL = 0;
					if(!reloadingL){
						reloadingL = true;
						StartCoroutine(ReloadL(bulletsL));
					}
				}
				// Keeps a count that has gone below 0 from indexing bulletArr.
				if(bulletsL >= 0){
					gunCylinderLeft.renderer.material.mainTexture = bulletArr[bulletsL];
					shotSpinL = true;	
				}

				CheckPoints();	
			}else{
				bulletsL += 1;
				reloadL = false;
			}
			if(gunNumber == 2)if(ready){
				if(coltLBulletsL == 0){
					offsetReloadL = 0;
					if(!reloadingL){
						reloadingL = true;
						StartCoroutine(ReloadL(coltLBulletsL));
					}
				}
				if(coltLBulletsL >= 0){
					gunCylinderLeft.renderer.material.mainTexture = bulletArr[coltLBulletsL];
					shotSpinL = true;	
				}

				CheckPoints();	
			}else{
				coltLBulletsL += 1;
				reloadL = false;
			}
			if(gunNumber == 3)if(ready){
				if(hcBulletsL == 0){
					offsetReloadL = 0;
					if(!reloadingL){
						reloadingL = true;
						StartCoroutine(ReloadL(hcBulletsL));
					}
				}
				if(hcBulletsL >= 0){
					gunCylinderLeft.renderer.material.mainTexture = bulletArr[hcBulletsL];
					shotSpinL = true;	
				}

				CheckPoints();	
			}else{
				hcBulletsL += 1;
				reloadL = false;
			}
	}

	/// <summary>
	/// Right-hand counterpart of DeleteBulletL, with the same wait and the same rule for handing
	/// the round back.
	/// </summary>
	public virtual IEnumerator DeleteBulletR(){
		yield return new WaitForSeconds(0.3f);
			if(gunNumber == 1)if(ready){
				if(bulletsR == 0){
					offsetReloadR = 0;
					if(!reloadingR){
						reloadingR = true;
						StartCoroutine(ReloadR(bulletsR));
					}
					
				}
				if(bulletsR >= 0){
					gunCylinderRight.renderer.material.mainTexture = bulletArr[bulletsR];
					shotSpinR = true;	
				}
					
				CheckPoints();	
			}else{
				bulletsR += 1;
				reloadR = false;
			}
			if(gunNumber == 2)if(ready){
				if(coltLBulletsR == 0){
					offsetReloadR = 0;
					if(!reloadingR){
						reloadingR = true;
						StartCoroutine(ReloadR(coltLBulletsR));
					}
				}
				if(coltLBulletsR >= 0){
					gunCylinderRight.renderer.material.mainTexture = bulletArr[coltLBulletsR];
					shotSpinR = true;	
				}

				CheckPoints();	
			}else{
				coltLBulletsR += 1;
				reloadR = false;
			}
			if(gunNumber == 3)if(ready){
				if(hcBulletsR == 0){
					offsetReloadR = 0;
					if(!reloadingR){
						reloadingR = true;
						StartCoroutine(ReloadR(hcBulletsR));
					}
				}
				if(hcBulletsR >= 0){
					gunCylinderRight.renderer.material.mainTexture = bulletArr[hcBulletsR];
					shotSpinR = true;	
				}
				
				CheckPoints();	
			}else{
				hcBulletsR += 1;
				reloadR = false;
			}
	}
	
	/// <summary>
	/// Side shots take the round at once, with no wait and no ready check. At zero the hand is
	/// blocked and a reload from 0 starts. spotMove hides the marker for the shot just fired by
	/// moving it off the right edge.
	/// </summary>
	public virtual void DeleteBulletSideR(int spotMove){
		if(gunNumber == 1){
			bulletsR -= 1;
			if(bulletsR == 0){
				offsetReloadR = 0;
				reloadR = true;
				if(!reloadingR){
					reloadingR = true;
					StartCoroutine(ReloadR(0));
				}
			}
			if(bulletsR >= 0){
				gunCylinderRight.renderer.material.mainTexture = bulletArr[bulletsR];
				shotSpinR = true;	
			}
		}
		if(gunNumber == 2){
			coltLBulletsR -= 1;
			if(coltLBulletsR == 0){
				offsetReloadR = 0;
				reloadR = true;
				if(!reloadingR){
					reloadingR = true;
					StartCoroutine(ReloadR(0));
				}
			}
			if(coltLBulletsR >= 0){
				gunCylinderRight.renderer.material.mainTexture = bulletArr[coltLBulletsR];
				shotSpinR = true;	
			}
		}
		if(gunNumber == 3){
			hcBulletsR -= 1;
			if(hcBulletsR == 0){
				offsetReloadR = 0;
				reloadR = true;
				if(!reloadingR){
					reloadingR = true;
					StartCoroutine(ReloadR(0));
				}
			}
			if(hcBulletsR >= 0){
				gunCylinderRight.renderer.material.mainTexture = bulletArr[hcBulletsR];
				shotSpinR = true;	
			}
		}
		if(spotMove == 1) shotSpot01.pixelInset = new Rect(900, 16, 32, 32);
		if(spotMove == 2) shotSpot02.pixelInset = new Rect(900, 16, 32, 32);
		if(spotMove == 3) shotSpot03.pixelInset = new Rect(900, 16, 32, 32);
		if(spotMove == 4) shotSpot04.pixelInset = new Rect(900, 16, 32, 32);
		if(spotMove == 5) shotSpot05.pixelInset = new Rect(900, 16, 32, 32);
		if(spotMove == 6) shotSpot06.pixelInset = new Rect(900, 16, 32, 32);
	}
	
	/// <summary>
	/// The body runs only if the caller has already set reloadingR. It adds rounds from bulletNum +
	/// 1 to 6, one every 0.3 s after a 0.5 s lowering wait. For example, bulletNum 2 adds 4 rounds
	/// in about 1.7 s. The arm is lowered, or uses the cover clip when ready is false.
	/// </summary>
	public virtual IEnumerator ReloadR(int bulletNum){
		if(reloadingR){
			
			ArmHolder.rightReloading = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
			((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingR = true;
			if(ready){
				armRight.animation.Play("DrawDown");
				gunDownR = true;
			}else armRight.animation.Play("CoverReload");
			
			if(gunNumber == 1){
				yield return new WaitForSeconds(0.5f);
				for (int i = bulletNum+1; i <= 6; i++) {
					audioReloadR.audio.Play();
					bulletsR += 1;
					gunCylinderRight.renderer.material.mainTexture = bulletArr[bulletsR];
					yield return new WaitForSeconds(0.3f);
				}
				reloadR = false;
				reloadingR = false;
				offsetReloadR = 900;
				StartCoroutine(DrawArmR());
				((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingR = false;
			}
			if(gunNumber == 2){
				yield return new WaitForSeconds(0.5f);
				// Each pass needs a reserve round. When the reserve runs out, the remaining passes
				// do nothing and no longer wait. For example, from 0 loaded with 3 in reserve, the
				// hand ends with 3 and the reserve with 0.
				for (int i = bulletNum+1; i <= 6; i++) {
					if(coltLBulletsReserve > 0){
						coltLBulletsReserve -= 1;
						bullets45Text.text = coltLBulletsReserve.ToString();
						audioReloadR.audio.Play();
						coltLBulletsR += 1;
						gunCylinderRight.renderer.material.mainTexture = bulletArr[coltLBulletsR];
						yield return new WaitForSeconds(0.3f);
					}
				}
				if(coltLBulletsR > 0){
					reloadR = false;
					reloadingR = false;
					offsetReloadR = 900;
					StartCoroutine(DrawArmR());
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingR = false;
				}else{
					StartCoroutine(((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ColtBulletsZero("Right"));
					((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).rightHasBullets = false;
					offsetReloadR = 900;
					reloadingR = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingR = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsCr = coltLBulletsR;
				}
			}
			// Gun 3 follows the same reserve rules, using hcBulletsReserve.
			if(gunNumber == 3){
				yield return new WaitForSeconds(0.5f);
				for (int i = bulletNum+1; i <= 6; i++) {
					if(hcBulletsReserve > 0){
						hcBulletsReserve -= 1;
						bulletsHCText.text = hcBulletsReserve.ToString();
						audioReloadR.audio.Play();
						hcBulletsR += 1;
						gunCylinderRight.renderer.material.mainTexture = bulletArr[hcBulletsR];
						yield return new WaitForSeconds(0.3f);
					}
				}
				if(hcBulletsR > 0){
					reloadR = false;
					reloadingR = false;
					offsetReloadR = 900;
					StartCoroutine(DrawArmR());
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingR = false;
				}else{
					StartCoroutine(((IconCamera)iconCam.GetComponent(typeof(IconCamera))).HcBulletsZero("Right"));
					((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).rightHasBullets = false;
					offsetReloadR = 900;
					reloadingR = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingR = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsHCr = hcBulletsR;
				}
			}
			ArmHolder.rightReloading = false;
		}
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		// Resets both cylinder angles to match the new counts, so no spin plays after a reload.
		SetGunCylinders(gunNumber);
	}
	
	/// <summary>
	/// Left-hand counterpart of ReloadR, with the same timing, reserve rules and empty-hand
	/// handling.
	/// </summary>
	public virtual IEnumerator ReloadL(int bulletNum){
		if(reloadingL){
			
			ArmHolder.leftReloading = true;
			((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingL = true;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = false;
			((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
			if(ready){
				armLeft.animation.Play("DrawDown");
				gunDownL = true;
			}else armLeft.animation.Play("CoverReload");
			if(gunNumber == 1){
				yield return new WaitForSeconds(0.5f);
				for (int i = bulletNum+1; i <= 6; i++) {
					audioReloadL.audio.Play();
					bulletsL += 1;
					gunCylinderLeft.renderer.material.mainTexture = bulletArr[bulletsL];
					yield return new WaitForSeconds(0.3f);
				}
				reloadL = false;
				reloadingL = false;
				offsetReloadL = 900;
				StartCoroutine(DrawArmL());
				((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingL = false;
			}
			if(gunNumber == 2){
				yield return new WaitForSeconds(0.5f);
				for (int i = bulletNum+1; i <= 6; i++) {
					if(coltLBulletsReserve > 0){
						coltLBulletsReserve -= 1;
						bullets45Text.text = coltLBulletsReserve.ToString();
						audioReloadL.audio.Play();
						coltLBulletsL += 1;
						gunCylinderLeft.renderer.material.mainTexture = bulletArr[coltLBulletsL];
						yield return new WaitForSeconds(0.3f);
					}
				}
				if(coltLBulletsL > 0){
					reloadL = false;
					reloadingL = false;
					offsetReloadL = 900;
					StartCoroutine(DrawArmL());
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingL = false;
				}else{
					StartCoroutine(((IconCamera)iconCam.GetComponent(typeof(IconCamera))).ColtBulletsZero("Left"));
					((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).leftHasBullets = false;
					offsetReloadL = 900;
					reloadingL = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingL = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsCl = coltLBulletsL;
				}
			}
			if(gunNumber == 3){
				yield return new WaitForSeconds(0.5f);
				for (int i = bulletNum+1; i <= 6; i++) {
					if(hcBulletsReserve > 0){
						hcBulletsReserve -= 1;
						bulletsHCText.text = hcBulletsReserve.ToString();
						audioReloadL.audio.Play();
						hcBulletsL += 1;
						gunCylinderLeft.renderer.material.mainTexture = bulletArr[hcBulletsL];
						yield return new WaitForSeconds(0.3f);
					}
				}
				if(hcBulletsL > 0){
					reloadL = false;
					reloadingL = false;
					offsetReloadL = 900;
					StartCoroutine(DrawArmL());
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingL = false;
				}else{
					StartCoroutine(((IconCamera)iconCam.GetComponent(typeof(IconCamera))).HcBulletsZero("Left"));
					((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).leftHasBullets = false;
					offsetReloadL = 900;
					reloadingL = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).reloadingL = false;
					((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsHCl = hcBulletsL;
				}
			}
			ArmHolder.leftReloading = false;
		}
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		SetGunCylinders(gunNumber);
	}
	
	/// <summary>
	/// Raises the left arm, or does nothing for gun 2 or 3 if the hand and reserve are both empty.
	/// It uses the shoulder clips when ready and the cover clips otherwise. After 0.6 s the gun
	/// icon is re-enabled, and the special icon only if not hidden.
	/// </summary>
	public virtual IEnumerator DrawArmL(){
		if(ready){
			if(gunNumber == 1){
				armLeft.animation.Play("ShoulderDraw");
				gunDownL = false;
				armLeft.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 2)if(coltLBulletsL > 0 || coltLBulletsReserve > 0){
				armLeft.animation.Play("ShoulderDraw");
				gunDownL = false;
				armLeft.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 3)if(hcBulletsL > 0 || hcBulletsReserve > 0){
				armLeft.animation.Play("ShoulderDraw");
				gunDownL = false;
				armLeft.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
			}
		}else{
			if(gunNumber == 1){
				armLeft.animation.Play("CoverReloadDraw");
				gunDownL = false;
				armLeft.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 2)if(coltLBulletsL > 0 || coltLBulletsReserve > 0){
				armLeft.animation.Play("CoverReloadDraw");
				gunDownL = false;
				armLeft.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 3)if(hcBulletsL > 0 || hcBulletsReserve > 0){
				armLeft.animation.Play("CoverReloadDraw");
				gunDownL = false;
				armLeft.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
			}
		}
		yield return new WaitForSeconds(0.6f);
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
		if(!hidden)((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		else ((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
	}
	
	/// <summary>
	/// Right-hand counterpart of DrawArmL.
	/// </summary>
	public virtual IEnumerator DrawArmR(){
		if(ready){
			if(gunNumber == 1){
				armRight.animation.Play("ShoulderDraw");
				gunDownR = false;
				armRight.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 2)if(coltLBulletsR > 0 || coltLBulletsReserve > 0){
				armRight.animation.Play("ShoulderDraw");
				gunDownR = false;
				armRight.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 3)if(hcBulletsR > 0 || hcBulletsReserve > 0){
				armRight.animation.Play("ShoulderDraw");
				gunDownR = false;
				armRight.animation.CrossFadeQueued("IdleArm", 0.3f, QueueMode.CompleteOthers);
			}
		}else{
			if(gunNumber == 1){
				armRight.animation.Play("CoverReloadDraw");
				gunDownR = false;
				armRight.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 2)if(coltLBulletsR > 0 || coltLBulletsReserve > 0){
				armRight.animation.Play("CoverReloadDraw");
				gunDownR = false;
				armRight.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
			}
			if(gunNumber == 3)if(hcBulletsR > 0 || hcBulletsReserve > 0){
				armRight.animation.Play("CoverReloadDraw");
				gunDownR = false;
				armRight.animation.CrossFadeQueued("CoverIdle", 0.3f, QueueMode.CompleteOthers);
			}
		}
		yield return new WaitForSeconds(0.6f);
		((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readyGun = true;
		if(!hidden)((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = true;
		else ((IconCamera)iconCam.GetComponent(typeof(IconCamera))).readySpecial = false;
	}
	
	/// <summary>
	/// Swaps the right gun. It lowers the arm if raised (the cover clip when hidden), blocks the
	/// hand, and shows only the chosen model with its clips and shot source. After another 0.6 s it
	/// tells GunEvents, then raises the arm only for gun 1 or a loaded gun 2 or 3. An empty gun 2
	/// or 3 stays down and blocked.
	/// </summary>
	public virtual IEnumerator SwitchGunR(int gunNum){
		if(!gunDownR && !hidden){
			armRight.animation.Play("DrawDown");
			gunDownR = true;
			yield return new WaitForSeconds(0.6f);
		}
		if(!gunDownR && hidden){
			armRight.animation.Play("CoverReload");
			yield return new WaitForSeconds(0.6f);
		}
		// Blocking the hand here keeps Switcher and new reloads off it while the models change.
		reloadingR = true;
		reloadR = true;
		if(gunNum == 1){
			navActive = true;
			coltLActive = false;
			coltSActive = false;
			hcActive = false;
			navyGunR.SetActive(true);
			lColtRGun.SetActive(false);
			sColtRGun.SetActive(false);
			hcGunR.SetActive(false);
			((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).rightHasBullets = true;
		}
		if(gunNum == 2){
			navActive = false;
			coltLActive = true;
			coltSActive = false;
			hcActive = false;
			navyGunR.SetActive(false);
			lColtRGun.SetActive(true);
			sColtRGun.SetActive(false);
			hcGunR.SetActive(false);
			((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).rightHasBullets = true;
		}
		if(gunNum == 3){
			navActive = false;
			coltLActive = false;
			coltSActive = false;
			hcActive = true;
			navyGunR.SetActive(false);
			lColtRGun.SetActive(false);
			sColtRGun.SetActive(false);
			hcGunR.SetActive(true);
			((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).rightHasBullets = true;
		}
		if(gunNum == 1){gunR = navyGunR; shotAnimationR = "ShootNavy"; sideShotAnimationR = "ShootNavySide"; audioShotR = audioShotNavR;}
		if(gunNum == 2){gunR = lColtRGun; shotAnimationR = "ShootColtL"; sideShotAnimationR = "ShootColtSideL"; audioShotR  = audioShotLColtR ;}
		if(gunNum == 3){gunR = hcGunR; shotAnimationR = "ShootHC"; sideShotAnimationR = "ShootHCSide"; audioShotR  = audioShotHcR;}
		yield return new WaitForSeconds(0.6f);
		((GunEvents)armRight.GetComponent(typeof(GunEvents))).SwitchGun(gunNum);
		reloadingR = false;
		if(gunNumber == 1){
			reloadR = false;
			StartCoroutine(DrawArmR());
		}
		if(gunNumber == 2 && coltLBulletsR > 0){
			reloadR = false;
			StartCoroutine(DrawArmR());
		}
		if(gunNumber == 2 && coltLBulletsR == 0)gunDownR = true;
		if(gunNumber == 3 && hcBulletsR > 0){
			reloadR = false;
			StartCoroutine(DrawArmR());
		}
		if(gunNumber == 3 && hcBulletsR == 0)gunDownR = true;
	}
	
	/// <summary>
	/// Left-hand counterpart of SwitchGunR.
	/// </summary>
	public virtual IEnumerator SwitchGunL(int gunNum){
		if(!gunDownL && !hidden){
			armLeft.animation.Play("DrawDown");
			gunDownL = true;
			yield return new WaitForSeconds(0.6f);
		}
		if(!gunDownL && hidden){
			armLeft.animation.Play("CoverReload");
			yield return new WaitForSeconds(0.6f);
		}
		reloadingL = true;
		reloadL = true;
		if(gunNum == 1){
			navActive = true;
			coltLActive = false;
			coltSActive = false;
			hcActive = false;
			navyGunL.SetActive(true);
			lColtLGun.SetActive(false);
			sColtLGun.SetActive(false);
			hcGunL.SetActive(false);
			((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).leftHasBullets = true;
		}
		if(gunNum == 2){
			navActive = false;
			coltLActive = true;
			coltSActive = false;
			hcActive = false;
			navyGunL.SetActive(false);
			lColtLGun.SetActive(true);
			sColtLGun.SetActive(false);
			hcGunL.SetActive(false);
			((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).leftHasBullets = true;
		}
		if(gunNum == 3){
			navActive = false;
			coltLActive = false;
			coltSActive = false;
			hcActive = true;
			navyGunL.SetActive(false);
			lColtLGun.SetActive(false);
			sColtLGun.SetActive(false);
			hcGunL.SetActive(true);
			((ArmHolder)armHolderMain.GetComponent(typeof(ArmHolder))).leftHasBullets = true;
		}
		if(gunNum == 1){gunL = navyGunL; shotAnimationL = "ShootNavy"; sideShotAnimationL = "ShootNavySide"; audioShotL = audioShotNavL;}
		if(gunNum == 2){gunL = lColtLGun; shotAnimationL = "ShootColtL"; sideShotAnimationL = "ShootColtSideL"; audioShotL  = audioShotLColtL ;}
		if(gunNum == 3){gunL = hcGunL; shotAnimationL = "ShootHC"; sideShotAnimationL = "ShootHCSide"; audioShotL  = audioShotHcL;}
		yield return new WaitForSeconds(0.6f);
		((GunEvents)armLeft.GetComponent(typeof(GunEvents))).SwitchGun(gunNum);
		reloadingL = false;
		if(gunNumber == 1){
			reloadL = false;
			StartCoroutine(DrawArmL());
		}
		if(gunNumber == 2 && coltLBulletsL > 0){
			reloadL = false;
			StartCoroutine(DrawArmL());
		}
		if(gunNumber == 2 && coltLBulletsL == 0)gunDownL = true;
		if(gunNumber == 3 && hcBulletsL > 0){
			reloadL = false;
			StartCoroutine(DrawArmL());
		}
		if(gunNumber == 3 && hcBulletsL == 0)gunDownL = true;
	}
	
	/// <summary>
	/// Instant right-hand setup used by Start, with no clips or waits. Unlike SwitchGunR it also
	/// sets the cock clip that DrawWeapons plays.
	/// </summary>
	public virtual void StartGunR(int gunNum){
		if(gunNum == 1){
			navActive = true;
			coltLActive = false;
			coltSActive = false;
			hcActive = false;
			navyGunR.SetActive(true);
			lColtRGun.SetActive(false);
			sColtRGun.SetActive(false);
			hcGunR.SetActive(false);
		}
		if(gunNum == 2){
			navActive = false;
			coltLActive = true;
			coltSActive = false;
			hcActive = false;
			navyGunR.SetActive(false);
			lColtRGun.SetActive(true);
			sColtRGun.SetActive(false);
			hcGunR.SetActive(false);
		}
		if(gunNum == 3){
			navActive = false;
			coltLActive = false;
			coltSActive = false;
			hcActive = true;
			navyGunR.SetActive(false);
			lColtRGun.SetActive(false);
			sColtRGun.SetActive(false);
			hcGunR.SetActive(true);
		}
		if(gunNum == 1){gunR = navyGunR; shotAnimationR = "ShootNavy"; sideShotAnimationR = "ShootNavySide"; cockAnimationR = "CockNavy"; audioShotR = audioShotNavR;}
		if(gunNum == 2){gunR = lColtRGun; shotAnimationR = "ShootColtL"; sideShotAnimationR = "ShootColtSideL"; cockAnimationR = "CockColtL"; audioShotR  = audioShotLColtR;}
		if(gunNum == 3){gunR = hcGunR; shotAnimationR = "ShootHC"; sideShotAnimationR = "ShootHCSide"; cockAnimationR = "CockHC"; audioShotR  = audioShotHcR;}
		((GunEvents)armRight.GetComponent(typeof(GunEvents))).SwitchGun(gunNum);
	}
	
	/// <summary>
	/// Instant left-hand setup used by Start, matching StartGunR.
	/// </summary>
	public virtual void StartGunL(int gunNum){
		if(gunNum == 1){
			navActive = true;
			coltLActive = false;
			coltSActive = false;
			hcActive = false;
			navyGunL.SetActive(true);
			lColtLGun.SetActive(false);
			sColtLGun.SetActive(false);
			hcGunL.SetActive(false);
		}
		if(gunNum == 2){
			navActive = false;
			coltLActive = true;
			coltSActive = false;
			hcActive = false;
			navyGunL.SetActive(false);
			lColtLGun.SetActive(true);
			sColtLGun.SetActive(false);
			hcGunL.SetActive(false);
		}
		if(gunNum == 3){
			navActive = false;
			coltLActive = false;
			coltSActive = false;
			hcActive = true;
			navyGunL.SetActive(false);
			lColtLGun.SetActive(false);
			sColtLGun.SetActive(false);
			hcGunL.SetActive(true);
		}
		if(gunNum == 1){gunL = navyGunL; shotAnimationL = "ShootNavy"; sideShotAnimationL = "ShootNavySide"; cockAnimationL = "CockNavy"; audioShotL = audioShotNavL;}
		if(gunNum == 2){gunL = lColtLGun; shotAnimationL = "ShootColtL"; sideShotAnimationL = "ShootColtSideL"; cockAnimationL = "CockColtL"; audioShotL  = audioShotLColtL;}
		if(gunNum == 3){gunL = hcGunL; shotAnimationL = "ShootHC"; sideShotAnimationL = "ShootHCSide"; cockAnimationL = "CockHC"; audioShotL  = audioShotHcL;}
		((GunEvents)armLeft.GetComponent(typeof(GunEvents))).SwitchGun(gunNum);
	}
	
	/// <summary>
	/// Shows each hand's loaded count for the chosen gun on its cylinder. Gun numbers outside 1 to
	/// 3 change nothing.
	/// </summary>
	public virtual void GetBulletsSwitch(int gunNum){
	   switch (gunNum){
		case 1:
		  gunCylinderRight.renderer.material.mainTexture = bulletArr[bulletsR]; 
		  gunCylinderLeft.renderer.material.mainTexture = bulletArr[bulletsL];    
		break;
		case 2:
		  gunCylinderRight.renderer.material.mainTexture = bulletArr[coltLBulletsR];
		  gunCylinderLeft.renderer.material.mainTexture = bulletArr[coltLBulletsL];
		break;
		case 3:
		  gunCylinderRight.renderer.material.mainTexture = bulletArr[hcBulletsR]; 
		  gunCylinderLeft.renderer.material.mainTexture = bulletArr[hcBulletsL];    
		break;
	  }
	}

	/// <summary>
	/// Splits the ammo totals first, so the textures show the new per-hand counts.
	/// </summary>
	public virtual void GetBullets(int gunNum){
		DivideBullets(gunNum);
	   switch (gunNum){
		case 1:
		  gunCylinderRight.renderer.material.mainTexture = bulletArr[bulletsR]; 
		  gunCylinderLeft.renderer.material.mainTexture = bulletArr[bulletsL];    
		break;
		case 2:
		  gunCylinderRight.renderer.material.mainTexture = bulletArr[coltLBulletsR]; 
		  gunCylinderLeft.renderer.material.mainTexture = bulletArr[coltLBulletsL];    
		break;
		case 3:
		  gunCylinderRight.renderer.material.mainTexture = bulletArr[hcBulletsR]; 
		  gunCylinderLeft.renderer.material.mainTexture = bulletArr[hcBulletsL];    
		break;
	  }
	}
	
	/// <summary>
	/// Sets both current and target angles, so the cylinder jumps to the new position with no spin.
	/// For example, 2 loaded gives (6 - 2) * -60 = -240. An unknown gun number counts as 0 loaded,
	/// giving -360.
	/// </summary>
	public virtual void SetGunCylinders(int gunNum){
		int left = 0;
		int right = 0;
		if(gunNum == 1){ right = bulletsR; left = bulletsL;}
		if(gunNum == 2){ right = coltLBulletsR; left = coltLBulletsL;}
		if(gunNum == 3){ right = hcBulletsR; left = hcBulletsL;}
		float emptyR = 6 - right;
		currentAngleR = emptyR * -60;
		targetAngleR = emptyR * -60;
		float emptyL = 6 - left;
		currentAngleL = emptyL * -60;
		targetAngleL = emptyL * -60;
	}
	
	/// <summary>
	/// Splits each total between the hands. At 12 or more each hand gets 6. An even total is
	/// halved. An odd total t gives (t + 1) / 2 to the right and one less to the left, so 7 becomes
	/// 4 and 3. The rest goes to reserve, so 20 becomes 6, 6 and a reserve of 8.
	/// </summary>
	public virtual void DivideBullets(int gunNum){
		if(coltLBulletsTotal >= 12){
			coltLBulletsR = 6;
			coltLBulletsL = 6;
		}else if(coltLBulletsTotal % 2 == 0){
			coltLBulletsR = (int)(coltLBulletsTotal * 0.5f);
			coltLBulletsL = (int)(coltLBulletsTotal * 0.5f);
			if(gunNum == 2){
				// Only for the active gun, each non-empty hand's target angle moves by its empty
				// chambers, while the current angle keeps its value. Once ready is true, Update
				// then turns the cylinder toward the target, 3 degrees per frame.
				if(coltLBulletsR > 0)targetAngleR += (6 - coltLBulletsR) * -60;
				if(coltLBulletsL > 0)targetAngleL += (6 - coltLBulletsL) * -60;
			}
		}else{
			int newCBT = coltLBulletsTotal + 1;
			coltLBulletsR = (int)(newCBT * 0.5f);
			coltLBulletsL = (int)((newCBT * 0.5f) - 1);
			if(gunNum == 2){
				if(coltLBulletsR > 0)targetAngleR += (6 - coltLBulletsR) * -60;
				if(coltLBulletsL > 0)targetAngleL += (6 - coltLBulletsL) * -60;
			}
		}
		((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsCr = coltLBulletsR;
		((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsCl = coltLBulletsL;
		// The reserve is whatever is not loaded, and is kept at 0 or more.
		coltLBulletsReserve = (coltLBulletsTotal - (coltLBulletsR + coltLBulletsL));
		if(coltLBulletsReserve < 0)coltLBulletsReserve = 0;
		
		if(hcBulletsTotal >= 12){
			hcBulletsR = 6;
			hcBulletsL = 6;
		}else if(hcBulletsTotal % 2 == 0){
			hcBulletsR = (int)(hcBulletsTotal * 0.5f);
			hcBulletsL = (int)(hcBulletsTotal * 0.5f);
			if(gunNum == 3){
				if(hcBulletsR > 0)targetAngleR += (6 - hcBulletsR) * -60;
				if(hcBulletsL > 0)targetAngleL += (6 - hcBulletsL) * -60;
			}
		}else{
			int newHCBT = hcBulletsTotal + 1;
			hcBulletsR = (int)(newHCBT * 0.5f);
			hcBulletsL = (int)((newHCBT * 0.5f) - 1);
			if(gunNum == 3){
				if(hcBulletsR > 0)targetAngleR += (6 - hcBulletsR) * -60;
				if(hcBulletsL > 0)targetAngleL += (6 - hcBulletsL) * -60;
			}
		}
		((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsHCr = hcBulletsR;
		((HideScript)hideMain.GetComponent(typeof(HideScript))).bulletsHCl = hcBulletsL;
		hcBulletsReserve = (hcBulletsTotal - (hcBulletsR + hcBulletsL));
		if(hcBulletsReserve < 0)hcBulletsReserve = 0;
		// Writes both reserve texts; Start then calls SetBulletText, which blanks the text of any
		// gun that is not active.
		bullets45Text.text = coltLBulletsReserve.ToString();
		bulletsHCText.text = hcBulletsReserve.ToString();
	}
}
