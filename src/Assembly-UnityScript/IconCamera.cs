/*
 * Runs the in-level icon bar for guns and specials. Start copies loadout flags and counts from
 * AssetHolder's statics, then starts three coroutines: one places and raises the gun icons, one
 * lays out and raises up to four special slots, and one swaps the menu music for the level intro.
 * Each frame, Update casts a ray from this camera at the mouse and turns clicks or the A, S, D and
 * W keys into SelectGun or SelectSpecial calls, which forward to CameraHit or HitScript. The
 * ready, readyGun and readySpecial flags gate that input: a selection clears them and IconsUp sets
 * them again. Special counts are decremented both here and in AssetHolder, so the two stay in
 * step.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class IconCamera : MonoBehaviour
{
	/// <summary>
	/// Selected gun at level start, read by GetActiveGun: 1 picks the navy icon, 2 the colt and 3
	/// the hc.
	/// </summary>
	public int gunNumber;
	/// <summary>
	/// Local copies of the remaining special counts. The A, S, D and W keys need these above zero,
	/// and SelectSpecial decrements them together with the AssetHolder statics.
	/// </summary>
	public int slowNumber;
	public int dualNumber;
	public int sideNumber;
	public int whiskeyNumber;
	/// <summary>
	/// Count of the special placed in each of the four slots, copied when the slots are laid out.
	/// </summary>
	public int spIcon01Num;
	public int spIcon02Num;
	public int spIcon03Num;
	public int spIcon04Num;
	public int lNum;
	/// <summary>
	/// The colt and hc flags decide which gun holders are shown and raised. The four special flags
	/// are consumed one by one during slot layout, so each special lands in exactly one slot.
	/// </summary>
	public bool coltGo;
	public bool hcGo;
	public bool dualGo;
	public bool slowGo;
	public bool sideGo;
	public bool whiskeyGo;
	/// <summary>
	/// True when the matching slot holds a special. Every raise or lower loop skips slots that are
	/// false, so their null references are never touched.
	/// </summary>
	public bool spIcon01;
	public bool spIcon02;
	public bool spIcon03;
	public bool spIcon04;
	public bool slowAnimation;
	public bool sideAnimation;
	public bool dualAnimation;
	public bool whiskeyAnimation;
	public bool dead;
	/// <summary>
	/// Master input gate. It starts false in Start and is set true by IconsUp. Selections clear it,
	/// so Update ignores icon clicks and special keys until the icons are raised again.
	/// </summary>
	public bool ready;
	/// <summary>
	/// Separate gates for the gun group and the special group. SelectGun and SelectSpecial clear
	/// both; IconsUp always restores readyGun but restores readySpecial only when CameraHit.ready
	/// is true.
	/// </summary>
	public bool readyGun;
	public bool readySpecial;
	/// <summary>
	/// Per-side bullet state. A gun icon is retired only after both its left and right flags have
	/// gone false.
	/// </summary>
	public bool coltHasBulletsL;
	public bool coltHasBulletsR;
	public bool hcHasBulletsL;
	public bool hcHasBulletsR;
	public GUIStyle numberStyle;
	public TextMesh coltText;
	public TextMesh hcText;
	public TextMesh slowText;
	public TextMesh dualText;
	public TextMesh sideText;
	public TextMesh whiskeyText;
	public GameObject audioSpecial;
	public GameObject audioWhiskey;
	public GameObject buttonClick;
	public GameObject assetHolder;
	public GameObject mainCam;
	public GameObject hitObject;
	public GameObject pauseButton;
	public GameObject pauseHolder;
	public GameObject musicIntro;
	private int iconX;
	private int iconY;
	private int iconW;
	private int iconH;
	private int iconSpace;
	public GameObject mainMenuMusicHolder;
	public GameObject navHolder;
	public GameObject coltHolder;
	public GameObject hcHolder;
	public GameObject slowHolder;
	public GameObject dualHolder;
	public GameObject sideHolder;
	public GameObject whiskeyHolder;
	public GameObject navIcon;
	public GameObject coltIcon;
	public GameObject hcIcon;
	public GameObject slowIcon;
	public GameObject dualIcon;
	public GameObject sideIcon;
	public GameObject whiskeyIcon;
	public GameObject icon;
	public GameObject iconParent;
	public GameObject activeGunIcon;
	/// <summary>
	/// Holder placed in each slot (moved into position) and the child icon inside it (tagged and
	/// animated). Both are filled by the slot-layout code.
	/// </summary>
	public GameObject specialIcon01;
	public GameObject specialIcon02;
	public GameObject specialIcon03;
	public GameObject specialIcon04;
	public GameObject specialIconChild01;
	public GameObject specialIconChild02;
	public GameObject specialIconChild03;
	public GameObject specialIconChild04;
	[NonSerialized]
	public static int healthNumber;
	public IconCamera()
	{
		iconX = -50;
		iconY = 229;
		iconW = 40;
		iconH = 20;
		iconSpace = 75;
		readyGun = true;
		readySpecial = true;
		coltHasBulletsL = true;
		coltHasBulletsR = true;
		hcHasBulletsL = true;
		hcHasBulletsR = true;
	}
	/// <summary>
	/// Takes a fresh copy of every AssetHolder value each time the level starts, so values left
	/// over from an earlier run are not reused here.
	/// </summary>
	public virtual void Start()
	{
		this.assetHolder = GameObject.FindWithTag("AssetHolder");
		this.lNum = AssetHolder.levelNumber;
		this.dead = false;
		this.ready = false;
		this.gunNumber = AssetHolder.gunNum;
		this.coltGo = AssetHolder.coltActive;
		this.hcGo = AssetHolder.hcActive;
		this.dualGo = AssetHolder.dualActive;
		this.slowGo = AssetHolder.slowActive;
		this.sideGo = AssetHolder.sideActive;
		this.whiskeyGo = AssetHolder.whiskeyActive;
		this.slowNumber = AssetHolder.slowNum;
		this.sideNumber = AssetHolder.sideNum;
		this.dualNumber = AssetHolder.dualNum;
		this.whiskeyNumber = AssetHolder.whiskeyNum;
		this.spIcon01 = false;
		this.spIcon02 = false;
		this.spIcon03 = false;
		this.spIcon04 = false;
		this.slowAnimation = false;
		this.sideAnimation = false;
		this.dualAnimation = false;
		this.whiskeyAnimation = false;
		// Set before the coroutines start, so the whiskey check in SelectSpecial always sees a
		// full 100 at level start.
		IconCamera.healthNumber = 100;
		this.StartCoroutine(this.GetActiveGun(this.gunNumber));
		this.StartCoroutine(this.GetActiveSpecials());
		this.StartCoroutine(this.MusicSwitcher());
	}
	/// <summary>
	/// Stops the menu music at once, then waits 0.5 s before starting the level intro, leaving a
	/// short silence between the two tracks.
	/// </summary>
	public virtual IEnumerator MusicSwitcher()
	{
		AssetHolder.mainMenuMusic = false;
		this.mainMenuMusicHolder = GameObject.FindWithTag("MenuMusicHolder");
		((MainMenuMusic)this.mainMenuMusicHolder.GetComponent(typeof(MainMenuMusic))).StopMusic();
		yield return new WaitForSeconds(0.5f);
		this.musicIntro.audio.Play();
	}
	/// <summary>
	/// Hands end-of-level saving to the AssetHolder component found in Start.
	/// </summary>
	public virtual void SetPrefs()
	{
		((AssetHolder)this.assetHolder.GetComponent(typeof(AssetHolder))).SetEndLevelPrefs();
	}
	public virtual void Update()
	{
		RaycastHit hit;
		// When the ray hits nothing, hit stays default and hit.collider is null. That is why every
		// click test below checks the collider first.
		Ray ray = this.camera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray.origin, ray.direction * 1000, out hit)) { Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow); }
		// The continue button is checked before the dead test, so it works whether or not the
		// player is dead.
		if (Input.GetButtonDown("Fire1") && hit.collider != null && hit.collider.tag == "ButtonContinue")
		{
			this.buttonClick.audio.Play();
			Application.LoadLevel("GSMainMenu");
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Time.timeScale 0 also stalls every WaitForSeconds coroutine in this class until play
			// resumes, while Update keeps running.
			this.pauseHolder.SetActive(true);
			PauseGUI.paused = true;
			Time.timeScale = 0;
		}
		if (!this.dead)
		{
			// Reload clicks on a gun cylinder only raise static CameraHit flags; the reload itself
			// happens in CameraHit.
			if (Input.GetButtonDown("Fire1") && hit.collider != null && hit.collider.tag == "GunCylinderLeft")
			{
				CameraHit.startReloadLeft = true;
			}
			if (Input.GetButtonDown("Fire1") && hit.collider != null && hit.collider.tag == "GunCylinderRight")
			{
				CameraHit.startReloadRight = true;
			}
			if (this.ready)
			{
				if (Input.GetButtonDown("Fire1") && hit.collider != null && hit.collider.tag == "GunCylinderLeft")
				{
					CameraHit.startReloadLeft = true;
				}
				if (Input.GetButtonDown("Fire1") && hit.collider != null && hit.collider.tag == "GunCylinderRight")
				{
					CameraHit.startReloadRight = true;
				}
				if (Input.GetButtonDown("Fire1"))
				{
					// Icon clicks count only inside the bottom 90 pixels of the screen, and only
					// when the hit object's root is named uiCamera.
					if (Input.mousePosition.y < 90)
					{
						if (hit.collider != null && hit.transform.root.gameObject.name == "uiCamera")
						{
							this.icon = hit.collider.gameObject;
							this.iconParent = this.icon.transform.parent.gameObject;
							// Whenever readyGun is set, ready is cleared, even if the clicked icon
							// turns out to be a special. Only navy, colt or hc tags lead to
							// SelectGun.
							if (this.readyGun)
							{
								this.ready = false;
								if (this.icon.CompareTag("IconNavy") || this.icon.CompareTag("IconColt") || this.icon.CompareTag("IconHC"))
								{
									this.SelectGun(this.icon.tag);
								}
							}
							if (this.readySpecial)
							{
								this.ready = false;
								if (this.icon.CompareTag("IconSlow") || this.icon.CompareTag("IconDual") || this.icon.CompareTag("IconSide"))
								{
									this.SelectSpecial(this.icon.tag);
								}
							}
							// Whiskey is tried on any click in the icon band, without checking
							// readySpecial or the count. SelectSpecial then uses it only if health
							// is below 100.
							if (this.icon.CompareTag("IconWhiskey"))
							{
								this.ready = false;
								this.SelectSpecial(this.icon.tag);
							}
						}
					}
				}
				// Keyboard shortcuts: A for slow, S for dual, D for side. Each needs a count above
				// zero and readySpecial.
				if (Input.GetKeyDown(KeyCode.A))
				{
					if (this.slowNumber > 0)
					{
						if (this.readySpecial)
						{
							this.ready = false;
							this.SelectSpecial("IconSlow");
						}
					}
				}
				if (Input.GetKeyDown(KeyCode.S))
				{
					if (this.dualNumber > 0)
					{
						if (this.readySpecial)
						{
							this.ready = false;
							this.SelectSpecial("IconDual");
						}
					}
				}
				if (Input.GetKeyDown(KeyCode.D))
				{
					if (this.sideNumber > 0)
					{
						if (this.readySpecial)
						{
							this.ready = false;
							this.SelectSpecial("IconSide");
						}
					}
				}
				// W needs only a positive whiskey count, not readySpecial.
				if (Input.GetKeyDown(KeyCode.W))
				{
					if (this.whiskeyNumber > 0)
					{
						this.ready = false;
						this.SelectSpecial("IconWhiskey");
					}
				}
			}
		}
	}
	/// <summary>
	/// Shows the counts, then fills slots 1 to 4 from left to right, using each active special once
	/// in the order slow, dual, side, whiskey. Example: with only dual and whiskey active, slot 1
	/// takes dual and clears dualGo. Slot 2 then skips dual and side and takes whiskey. Slots 3 and
	/// 4 find no flags left and stay empty.
	/// </summary>
	public virtual IEnumerator GetActiveSpecials()
	{
		this.slowText.text = AssetHolder.slowNum.ToString();
		this.dualText.text = AssetHolder.dualNum.ToString();
		this.sideText.text = AssetHolder.sideNum.ToString();
		this.whiskeyText.text = AssetHolder.whiskeyNum.ToString();
		if (this.slowGo)
		{
			this.slowGo = false;
			this.specialIcon01 = this.slowHolder;
			this.specialIconChild01 = this.slowIcon;
			this.specialIconChild01.tag = "IconSlow";
			// All slots share y and z. The x value steps down from slot 1 to slot 4, so filled
			// slots line up side by side.
			this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
			this.spIcon01 = true;
			this.slowAnimation = true;
			this.spIcon01Num = AssetHolder.slowNum;
		}
		else
		{
			if (this.dualGo)
			{
				this.dualGo = false;
				this.specialIcon01 = this.dualHolder;
				this.specialIconChild01 = this.dualIcon;
				this.specialIconChild01.tag = "IconDual";
				this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
				this.spIcon01 = true;
				this.dualAnimation = true;
				this.spIcon01Num = AssetHolder.dualNum;
			}
			else
			{
				if (this.sideGo)
				{
					this.sideGo = false;
					this.specialIcon01 = this.sideHolder;
					this.specialIconChild01 = this.sideIcon;
					this.specialIconChild01.tag = "IconSide";
					this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
					this.spIcon01 = true;
					this.sideAnimation = true;
					this.spIcon01Num = AssetHolder.sideNum;
				}
				else
				{
					if (this.whiskeyGo)
					{
						this.whiskeyGo = false;
						this.specialIcon01 = this.whiskeyHolder;
						this.specialIconChild01 = this.whiskeyIcon;
						this.specialIconChild01.tag = "IconWhiskey";
						this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
						this.spIcon01 = true;
						this.whiskeyAnimation = true;
						this.spIcon01Num = AssetHolder.whiskeyNum;
					}
				}
			}
		}
		// Slow can never be in slot 2: if slow was active, slot 1 took it. Each later slot only
		// checks the specials that can still be left.
		if (this.dualGo)
		{
			this.dualGo = false;
			this.specialIcon02 = this.dualHolder;
			this.specialIconChild02 = this.dualIcon;
			this.specialIconChild02.tag = "IconDual";
			this.specialIcon02.transform.localPosition = new Vector3(0.1565575f, -0.2159306f, 0.764067f);
			this.spIcon02 = true;
			this.dualAnimation = true;
			this.spIcon02Num = AssetHolder.dualNum;
		}
		else
		{
			if (this.sideGo)
			{
				this.sideGo = false;
				this.specialIcon02 = this.sideHolder;
				this.specialIconChild02 = this.sideIcon;
				this.specialIconChild02.tag = "IconSide";
				this.specialIcon02.transform.localPosition = new Vector3(0.1565575f, -0.2159306f, 0.764067f);
				this.spIcon02 = true;
				this.sideAnimation = true;
				this.spIcon02Num = AssetHolder.sideNum;
			}
			else
			{
				if (this.whiskeyGo)
				{
					this.whiskeyGo = false;
					this.specialIcon02 = this.whiskeyHolder;
					this.specialIconChild02 = this.whiskeyIcon;
					this.specialIconChild02.tag = "IconWhiskey";
					this.specialIcon02.transform.localPosition = new Vector3(0.1565575f, -0.2159306f, 0.764067f);
					this.spIcon02 = true;
					this.spIcon02Num = AssetHolder.whiskeyNum;
				}
			}
		}
		if (this.sideGo)
		{
			this.sideGo = false;
			this.specialIcon03 = this.sideHolder;
			this.specialIconChild03 = this.sideIcon;
			this.specialIconChild03.tag = "IconSide";
			this.specialIcon03.transform.localPosition = new Vector3(0.09642254f, -0.2159306f, 0.764067f);
			this.spIcon03 = true;
			this.spIcon03Num = AssetHolder.sideNum;
		}
		else
		{
			if (this.whiskeyGo)
			{
				this.whiskeyGo = false;
				this.specialIcon03 = this.whiskeyHolder;
				this.specialIconChild03 = this.whiskeyIcon;
				this.specialIconChild03.tag = "IconWhiskey";
				this.specialIcon03.transform.localPosition = new Vector3(0.09642254f, -0.2159306f, 0.764067f);
				this.spIcon03 = true;
				this.spIcon03Num = AssetHolder.whiskeyNum;
			}
		}
		if (this.whiskeyGo)
		{
			this.whiskeyGo = false;
			this.specialIcon04 = this.whiskeyHolder;
			this.specialIconChild04 = this.whiskeyIcon;
			this.specialIconChild04.tag = "IconWhiskey";
			this.specialIcon04.transform.localPosition = new Vector3(0.03717446f, -0.2159306f, 0.764067f);
			this.spIcon04 = true;
			this.spIcon04Num = AssetHolder.whiskeyNum;
		}
		// After a one-second delay, the occupied slots rise one after another, 0.1 s apart.
		yield return new WaitForSeconds(1);
		if (this.spIcon01)
		{
			this.specialIconChild01.animation.Play("IconUp");
		}
		if (this.spIcon02)
		{
			yield return new WaitForSeconds(0.1f);
			this.specialIconChild02.animation.Play("IconUp");
		}
		if (this.spIcon03)
		{
			yield return new WaitForSeconds(0.1f);
			this.specialIconChild03.animation.Play("IconUp");
		}
		if (this.spIcon04)
		{
			yield return new WaitForSeconds(0.1f);
			this.specialIconChild04.animation.Play("IconUp");
		}
	}
	/// <summary>
	/// Lays out the slots again from the current AssetHolder active flags, which SelectSpecial
	/// clears when a count reaches zero. A used-up special drops out and the rest shift left. It
	/// ends with IconsUp, which raises the icons and reopens input.
	/// </summary>
	public virtual void ResetActiveSpecials()
	{
		// Clears HitScript's special state before the layout is rebuilt.
		HitScript.special = false;
		this.dualGo = AssetHolder.dualActive;
		this.slowGo = AssetHolder.slowActive;
		this.sideGo = AssetHolder.sideActive;
		this.whiskeyGo = AssetHolder.whiskeyActive;
		this.spIcon01 = false;
		this.spIcon02 = false;
		this.spIcon03 = false;
		this.spIcon04 = false;
		if (this.slowGo)
		{
			this.slowGo = false;
			this.specialIcon01 = this.slowHolder;
			this.specialIconChild01 = this.slowIcon;
			this.specialIconChild01.tag = "IconSlow";
			this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
			this.spIcon01 = true;
			this.slowAnimation = true;
			this.spIcon01Num = AssetHolder.slowNum;
		}
		else
		{
			if (this.dualGo)
			{
				this.dualGo = false;
				this.specialIcon01 = this.dualHolder;
				this.specialIconChild01 = this.dualIcon;
				this.specialIconChild01.tag = "IconDual";
				this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
				this.spIcon01 = true;
				this.dualAnimation = true;
				this.spIcon01Num = AssetHolder.dualNum;
			}
			else
			{
				if (this.sideGo)
				{
					this.sideGo = false;
					this.specialIcon01 = this.sideHolder;
					this.specialIconChild01 = this.sideIcon;
					this.specialIconChild01.tag = "IconSide";
					this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
					this.spIcon01 = true;
					this.sideAnimation = true;
					this.spIcon01Num = AssetHolder.sideNum;
				}
				else
				{
					if (this.whiskeyGo)
					{
						this.whiskeyGo = false;
						this.specialIcon01 = this.whiskeyHolder;
						this.specialIconChild01 = this.whiskeyIcon;
						this.specialIconChild01.tag = "IconWhiskey";
						this.specialIcon01.transform.localPosition = new Vector3(0.2164322f, -0.2159306f, 0.764067f);
						this.spIcon01 = true;
						this.whiskeyAnimation = true;
						this.spIcon01Num = AssetHolder.whiskeyNum;
					}
				}
			}
		}
		if (this.dualGo)
		{
			this.dualGo = false;
			this.specialIcon02 = this.dualHolder;
			this.specialIconChild02 = this.dualIcon;
			this.specialIconChild02.tag = "IconDual";
			this.specialIcon02.transform.localPosition = new Vector3(0.1565575f, -0.2159306f, 0.764067f);
			this.spIcon02 = true;
			this.dualAnimation = true;
			this.spIcon02Num = AssetHolder.dualNum;
		}
		else
		{
			if (this.sideGo)
			{
				this.sideGo = false;
				this.specialIcon02 = this.sideHolder;
				this.specialIconChild02 = this.sideIcon;
				this.specialIconChild02.tag = "IconSide";
				this.specialIcon02.transform.localPosition = new Vector3(0.1565575f, -0.2159306f, 0.764067f);
				this.spIcon02 = true;
				this.sideAnimation = true;
				this.spIcon02Num = AssetHolder.sideNum;
			}
			else
			{
				if (this.whiskeyGo)
				{
					this.whiskeyGo = false;
					this.specialIcon02 = this.whiskeyHolder;
					this.specialIconChild02 = this.whiskeyIcon;
					this.specialIconChild02.tag = "IconWhiskey";
					this.specialIcon02.transform.localPosition = new Vector3(0.1565575f, -0.2159306f, 0.764067f);
					this.spIcon02 = true;
					this.spIcon02Num = AssetHolder.whiskeyNum;
				}
			}
		}
		if (this.sideGo)
		{
			this.sideGo = false;
			this.specialIcon03 = this.sideHolder;
			this.specialIconChild03 = this.sideIcon;
			this.specialIconChild03.tag = "IconSide";
			this.specialIcon03.transform.localPosition = new Vector3(0.09642254f, -0.2159306f, 0.764067f);
			this.spIcon03 = true;
			this.spIcon03Num = AssetHolder.sideNum;
		}
		else
		{
			if (this.whiskeyGo)
			{
				this.whiskeyGo = false;
				this.specialIcon03 = this.whiskeyHolder;
				this.specialIconChild03 = this.whiskeyIcon;
				this.specialIconChild03.tag = "IconWhiskey";
				this.specialIcon03.transform.localPosition = new Vector3(0.09642254f, -0.2159306f, 0.764067f);
				this.spIcon03 = true;
				this.spIcon03Num = AssetHolder.whiskeyNum;
			}
		}
		if (this.whiskeyGo)
		{
			this.whiskeyGo = false;
			this.specialIcon04 = this.whiskeyHolder;
			this.specialIconChild04 = this.whiskeyIcon;
			this.specialIconChild04.tag = "IconWhiskey";
			this.specialIcon04.transform.localPosition = new Vector3(0.03717446f, -0.2159306f, 0.764067f);
			this.spIcon04 = true;
			this.spIcon04Num = AssetHolder.whiskeyNum;
		}
		this.IconsUp();
	}
	/// <summary>
	/// If gunNum is not 1, 2 or 3, activeGunIcon keeps its previous value. That reference is used
	/// for the select animation at the end.
	/// </summary>
	public virtual IEnumerator GetActiveGun(int gunNum)
	{
		if (gunNum == 1)
		{
			this.activeGunIcon = this.navIcon;
		}
		if (gunNum == 2)
		{
			this.activeGunIcon = this.coltIcon;
		}
		if (gunNum == 3)
		{
			this.activeGunIcon = this.hcIcon;
		}
		if (this.coltGo && this.hcGo)
		{
			this.coltHolder.transform.localPosition = new Vector3(-0.1703872f, -0.2158779f, 0.7640663f);
			this.hcHolder.transform.localPosition = new Vector3(-0.111171f, -0.2158779f, 0.7640656f);
		}
		if (this.coltGo && !this.hcGo)
		{
			this.coltHolder.transform.localPosition = new Vector3(-0.1703872f, -0.2158779f, 0.7640663f);
			this.hcHolder.transform.localPosition = new Vector3(-0.111171f, -0.2158779f, 0.7640656f);
		}
		// When only hc is active, it takes the colt's usual first position, and the colt holder
		// moves further left to x -0.2277.
		if (!this.coltGo && this.hcGo)
		{
			this.hcHolder.transform.localPosition = new Vector3(-0.1703872f, -0.2158779f, 0.7640663f);
			this.coltHolder.transform.localPosition = new Vector3(-0.2277283f, -0.2158779f, 0.7640656f);
		}
		yield return new WaitForSeconds(1);
		// The navy icon is always raised. Colt and hc follow 0.1 s apart if active. The select
		// animation is queued with CompleteOthers, so it waits until those raise animations
		// finish.
		this.navIcon.animation.Play("IconUp");
		if (this.coltGo)
		{
			yield return new WaitForSeconds(0.1f);
			this.coltIcon.animation.Play("IconUp");
		}
		if (this.hcGo)
		{
			yield return new WaitForSeconds(0.1f);
			this.hcIcon.animation.Play("IconUp");
		}
		this.activeGunIcon.animation.CrossFadeQueued("IconGunSelect", 0.1f, QueueMode.CompleteOthers);
	}
	/// <summary>
	/// Clears all three input gates, then plays the deselect animation on the current gun before
	/// switching. Without that step, two icons would show as selected. CameraHit handles the weapon
	/// change itself.
	/// </summary>
	public virtual void SelectGun(string tagName)
	{
		this.ready = false;
		this.readyGun = false;
		this.readySpecial = false;
		this.activeGunIcon.animation.Play("IconGunDeselect");
		if (tagName == "IconNavy")
		{
			this.activeGunIcon = this.navIcon;
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).GunIconNavy();
		}
		if (tagName == "IconColt")
		{
			this.activeGunIcon = this.coltIcon;
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).GunIconColt();
		}
		if (tagName == "IconHC")
		{
			this.activeGunIcon = this.hcIcon;
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).GunIconHC();
		}
		this.activeGunIcon.animation.CrossFadeQueued("IconGunSelect", 0.1f, QueueMode.CompleteOthers);
	}
	/// <summary>
	/// Lowers every occupied slot first; dual uses its own lowering animation. It then applies the
	/// chosen special, which updates the displayed count.
	/// </summary>
	public virtual void SelectSpecial(string tagName)
	{
		this.readyGun = false;
		this.readySpecial = false;
		if (tagName == "IconDual")
		{
			if (this.spIcon01)
			{
				this.specialIconChild01.animation.Play("IconDownDual");
			}
			if (this.spIcon02)
			{
				this.specialIconChild02.animation.Play("IconDownDual");
			}
			if (this.spIcon03)
			{
				this.specialIconChild03.animation.Play("IconDownDual");
			}
			if (this.spIcon04)
			{
				this.specialIconChild04.animation.Play("IconDownDual");
			}
		}
		else
		{
			if (this.spIcon01)
			{
				this.specialIconChild01.animation.Play("IconDown");
			}
			if (this.spIcon02)
			{
				this.specialIconChild02.animation.Play("IconDown");
			}
			if (this.spIcon03)
			{
				this.specialIconChild03.animation.Play("IconDown");
			}
			if (this.spIcon04)
			{
				this.specialIconChild04.animation.Play("IconDown");
			}
		}
		// Holds the count left after a use. Example: with slowNum 1, the count drops to 0, the
		// text shows 0 and slowActive is cleared, so the next slot layout leaves slow out.
		int tempSN;
		if (tagName == "IconSlow")
		{
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).SpecialIconSlow();
			AssetHolder.slowNum--;
			this.slowNumber--;
			tempSN = AssetHolder.slowNum;
			this.slowText.text = tempSN.ToString();
			if (tempSN > 0)
			{
				this.slowGo = true;
			}
			else
			{
				AssetHolder.slowActive = false;
				this.slowGo = false;
			}
		}
		if (tagName == "IconDual")
		{
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).SpecialIconDual();
			AssetHolder.dualNum--;
			this.dualNumber--;
			tempSN = AssetHolder.dualNum;
			this.dualText.text = tempSN.ToString();
			if (tempSN > 0)
			{
				this.dualGo = true;
			}
			else
			{
				AssetHolder.dualActive = false;
				this.dualGo = false;
			}
		}
		if (tagName == "IconSide")
		{
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).SpecialIconSide();
			AssetHolder.sideNum--;
			this.sideNumber--;
			tempSN = AssetHolder.sideNum;
			this.sideText.text = tempSN.ToString();
			if (tempSN > 0)
			{
				this.sideGo = true;
			}
			else
			{
				AssetHolder.sideActive = false;
				this.sideGo = false;
			}
		}
		if (tagName == "IconWhiskey")
		{
			// Whiskey is spent only when health is below 100. At full health no count is used and
			// the icons are raised again straight away.
			if (IconCamera.healthNumber < 100)
			{
				AssetHolder.whiskeyNum--;
				this.whiskeyNumber--;
				tempSN = AssetHolder.whiskeyNum;
				this.whiskeyText.text = tempSN.ToString();
				if (tempSN > 0)
				{
					this.whiskeyGo = true;
				}
				else
				{
					AssetHolder.whiskeyActive = false;
					this.whiskeyGo = false;
				}
				this.SpecialIconWhiskey();
			}
			else
			{
				this.IconsUp();
			}
		}
	}
	/// <summary>
	/// Heals by exactly the missing amount. Example: at health 60, add is 40, HitScript.Heal(40) is
	/// called and health becomes 100. Whiskey uses are counted for GoalsChecker only when the level
	/// number is 3.
	/// </summary>
	public virtual void SpecialIconWhiskey()
	{
		int add;
		add = 100 - IconCamera.healthNumber;
		this.audioWhiskey.audio.Play();
		((HitScript)this.hitObject.GetComponent(typeof(HitScript))).Heal(add);
		IconCamera.healthNumber += add;
		if (this.lNum == 3)
		{
			GoalsChecker.whiskeyUses++;
		}
		if (IconCamera.healthNumber > 100)
		{
			IconCamera.healthNumber = 100;
		}
		// Rebuilding the slots also runs IconsUp, which reopens input after the whiskey use.
		this.ResetActiveSpecials();
	}
	/// <summary>
	/// Called once a colt side runs dry. The icon is retired only after both sides are empty: it is
	/// lowered, then after 0.5 s navy is selected and CameraHit's colt flags are cleared.
	/// </summary>
	public virtual IEnumerator ColtBulletsZero(string leftRight)
	{
		if (leftRight == "Left")
		{
			this.coltHasBulletsL = false;
		}
		if (leftRight == "Right")
		{
			this.coltHasBulletsR = false;
		}
		if (!this.coltHasBulletsL && !this.coltHasBulletsR)
		{
			this.coltIcon.animation.Play("IconDown");
			yield return new WaitForSeconds(0.5f);
			this.activeGunIcon = this.navIcon;
			// ready is set before SelectGun, and SelectGun clears it again along with readyGun and
			// readySpecial.
			this.ready = true;
			this.SelectGun("IconNavy");
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).coltGo = false;
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).coltLActive = false;
			// The hc holder moves into the first gun position that the colt held.
			this.hcHolder.transform.localPosition = new Vector3(-0.1703872f, -0.2158779f, 0.7640663f);
		}
	}
	/// <summary>
	/// Mirrors the colt routine for the hc. Here ready is set after SelectGun, so it ends true.
	/// </summary>
	public virtual IEnumerator HcBulletsZero(string leftRight)
	{
		if (leftRight == "Left")
		{
			this.hcHasBulletsL = false;
		}
		if (leftRight == "Right")
		{
			this.hcHasBulletsR = false;
		}
		if (!this.hcHasBulletsL && !this.hcHasBulletsR)
		{
			this.hcIcon.animation.Play("IconDown");
			yield return new WaitForSeconds(0.5f);
			this.activeGunIcon = this.navIcon;
			this.SelectGun("IconNavy");
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).hcGo = false;
			((CameraHit)this.mainCam.GetComponent(typeof(CameraHit))).hcActive = false;
			this.ready = true;
		}
	}
	/// <summary>
	/// Raises every occupied slot and reopens the gun and master gates. isReady is always true
	/// here, so readySpecial is restored only when CameraHit.ready is true.
	/// </summary>
	public virtual void IconsUp()
	{
		bool isReady = true;
		if (this.spIcon01)
		{
			this.specialIconChild01.animation.Play("IconUp");
		}
		if (this.spIcon02)
		{
			this.specialIconChild02.animation.Play("IconUp");
		}
		if (this.spIcon03)
		{
			this.specialIconChild03.animation.Play("IconUp");
		}
		if (this.spIcon04)
		{
			this.specialIconChild04.animation.Play("IconUp");
		}
		this.ready = true;
		this.readyGun = true;
		if (CameraHit.ready == isReady)
		{
			this.readySpecial = true;
		}
	}
	/// <summary>
	/// The argument 1 selects the dual lowering animation; any other value selects the plain one.
	/// </summary>
	public virtual void IconsDown(int dual)
	{
		if (dual == 1)
		{
			if (this.spIcon01)
			{
				this.specialIconChild01.animation.Play("IconDownDual");
			}
			if (this.spIcon02)
			{
				this.specialIconChild02.animation.Play("IconDownDual");
			}
			if (this.spIcon03)
			{
				this.specialIconChild03.animation.Play("IconDownDual");
			}
			if (this.spIcon04)
			{
				this.specialIconChild04.animation.Play("IconDownDual");
			}
		}
		else
		{
			if (this.spIcon01)
			{
				this.specialIconChild01.animation.Play("IconDown");
			}
			if (this.spIcon02)
			{
				this.specialIconChild02.animation.Play("IconDown");
			}
			if (this.spIcon03)
			{
				this.specialIconChild03.animation.Play("IconDown");
			}
			if (this.spIcon04)
			{
				this.specialIconChild04.animation.Play("IconDown");
			}
		}
	}
}
