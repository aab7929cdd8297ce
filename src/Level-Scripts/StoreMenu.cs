/*
 * Runs the store shown between levels. Start reads money, unlock flags, stock counts and the saved
 * gun from PlayerPrefs, and it sets fixed prices. Icons for items with no stock are dimmed. Each
 * frame, Update rewrites the text counters. On a Fire1 press, it raycasts from this object's
 * camera through the mouse position to equip a gun, buy an item, return to the level menu or
 * continue. Purchases only change fields in memory. SetPrefs writes money and stock back, and it
 * runs only on the continue path, just before the main level loads. The gun choice and the
 * first-purchase tutorial flags are written to PlayerPrefs at once.
 */
using UnityEngine;

public class StoreMenu : MonoBehaviour
{
	
	
	#region Declarations
	
	// Numeral GUI displays
	public TextMesh guiMoney;
	public TextMesh guiAmmo45;
	public TextMesh guiAmmoHC;
	public TextMesh guiDual;
	public TextMesh guiQuick;
	public TextMesh guiSlow;
	public TextMesh guiWhiskey;
	public TextMesh guiCost45;
	public TextMesh guiCostHC;
	public TextMesh guiCostDual;
	public TextMesh guiCostQuick;
	public TextMesh guiCostSlow;
	public TextMesh guiCostWhiskey;
	
	 
	
	// Assets
	public GameObject assetHolder;
	public GameObject levelHolder;
	public GameObject storeHolder;
	
	
	// GUI icons
	public GameObject iconNav;
	public GameObject icon45;
	public GameObject iconHC;
	public GameObject iconSlow;
	public GameObject iconDual;
	public GameObject iconQuick;
	public GameObject iconWhiskey;
	
	public GameObject activeCheck;	// "Equipped" object - tracks player selection
	
	
	// Locked and unlocked trackers for store items
	public GameObject lockedText45;
	public GameObject lockedTextHC;
	public GameObject lockedTextSlow;
	public GameObject lockedTextDual;
	public GameObject lockedTextQD;	// Tracks quick or dual lock
	public GameObject noMoneyHolder;
	
	// SFX objects
	public GameObject buttonClick;
	public GameObject ammoSoundHolder;
	public GameObject specialSoundHolder;
	public GameObject whiskeySoundHolder;
	public GameObject tutDualHolder;
	public GameObject tutQuickHolder;
	// Level
	[System.NonSerialized]
	static public int currentLevel;

	// Locks
	public int c45Locked;	// Change value to indicate if object is currently available for purchase
	public int hcLocked;
	public int slowLocked;
	public int dualLocked;
	public int quickLocked;
	
	// Starting inventory
	public int bullets45;
	public int bulletsHC;
	public int slowShots;
	public int dualShots;
	public int quickShots;
	public int whiskeyHealth;
	public int moneyTotal;
	
	// Pricing
	public int cost45;
	public int costHC;
	public int costSlow;
	public int costDual;
	public int costQuick;
	public int costWhiskey;
	
	// Internal	tracking
	public int activeGun;		// Which gun is equipped
	public int mX;					
	public int mY;
	public int mH;
	public int mW;
	/// <summary>
	/// Starts at 0 and is set to 1 on the first press of the continue button.
	/// </summary>
	public int prefNum; // Data persistence flag
	#endregion
	
	
	#region Start Method
	
	// Initialize
	
	public virtual void  Start ()
	{
		
		// Assets
		assetHolder = GameObject.FindWithTag("AssetHolder");
		
		// Data persistence - nonzero once the player has continued from the store before
		prefNum = PlayerPrefs.GetInt("pPrefs");
		
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so a fresh install starts
		// with no money, no stock and every item locked. The calls below must run after
		// assetHolder is found, and GetInventory also restores the equipped gun.
		moneyTotal = PlayerPrefs.GetInt("CurrentMoney");
		
		// Set costs
		SetPrices();
		
		// Get locks
		GetLocks();
		
		// Get inventory
		GetInventory();
	
	}
	#endregion

	
	
	#region Set Prefs
	
	/// <summary>
	/// Saves money, the given level number and the six stock counts, then calls two AssetHolder
	/// methods on the object found in Start. The equipped gun is not written here because Update
	/// saves it on each selection.
	/// </summary>
	public virtual void  SetPrefs ( int currLev  ){
		
		PlayerPrefs.SetInt("CurrentMoney", moneyTotal);
		PlayerPrefs.SetInt("CurrentLevelNumber", currLev);
		
		// Store inventory on device
		PlayerPrefs.SetInt("Bullets45", bullets45);
		PlayerPrefs.SetInt("BulletsHC", bulletsHC);
		PlayerPrefs.SetInt("SlowNumber", slowShots);
		PlayerPrefs.SetInt("DualNumber", dualShots);
		PlayerPrefs.SetInt("QuickNumber", quickShots);
		PlayerPrefs.SetInt("WhiskeyNumber", whiskeyHealth);
		
		// Store active state of Armaments
		assetHolder.GetComponent<AssetHolder>().GetLockedGuns();
		assetHolder.GetComponent<AssetHolder>().GetLockedSpecials();
	}
	#endregion
	
	

	
	#region Get Inventory
	// Aquire Guns and Special Power Stock
	public virtual void  GetInventory (){
	
		// Any missing key reads 0, which leaves the matching icon dimmed below.
		bullets45 = PlayerPrefs.GetInt("Bullets45");
		bulletsHC = PlayerPrefs.GetInt("BulletsHC");
		slowShots = PlayerPrefs.GetInt("SlowNumber");
		dualShots = PlayerPrefs.GetInt("DualNumber");
		quickShots = PlayerPrefs.GetInt("QuickNumber");
		whiskeyHealth = PlayerPrefs.GetInt("WhiskeyNumber");
		activeGun = PlayerPrefs.GetInt("GunNumber");
		
		// Each of the six icons follows this pattern: alpha 1 when stock is above zero, 0.5 when
		// it is zero or negative. Color is a struct, so it is copied, edited and assigned back
		// whole.
		if (bullets45 > 0){
			Color color = icon45.renderer.material.color;
			color.a = 1;
			
			icon45.renderer.material.color = color;
		}
		else{
			Color color = icon45.renderer.material.color;
			color.a = 0.5f;
			
			icon45.renderer.material.color = color;
		}
		
		if (bulletsHC > 0){
			Color color = iconHC.renderer.material.color;
			color.a = 1;
		
			iconHC.renderer.material.color = color;
		}
		else{
			Color color = iconHC.renderer.material.color;
			color.a = 0.5f;
			
			iconHC.renderer.material.color = color;
		}
		
		if (slowShots > 0){
			Color color = iconSlow.renderer.material.color;
			color.a = 1;
			
			iconSlow.renderer.material.color = color;
		}
		else{
			Color color = iconSlow.renderer.material.color;
			color.a = 0.5f;
			
			iconSlow.renderer.material.color = color;
		}
		
		if (dualShots > 0){
			Color color = iconDual.renderer.material.color;
			color.a = 1;
			
			iconDual.renderer.material.color = color;
		}
		else{
			Color color = iconDual.renderer.material.color;
			color.a = 0.5f;
			
			iconDual.renderer.material.color = color;
		}
		
		if (quickShots > 0){
			Color color = iconQuick.renderer.material.color;
			color.a = 1;
			
			iconQuick.renderer.material.color = color;
		}
		else{
			Color color = iconQuick.renderer.material.color;
			color.a = 0.5f;
			
			iconQuick.renderer.material.color = color;
		}
		
		if (whiskeyHealth > 0){
			Color color = iconWhiskey.renderer.material.color;
			color.a = 1;
			
			iconWhiskey.renderer.material.color = color;
		}
		else{
			Color color = iconWhiskey.renderer.material.color;
			color.a = 0.5f;
			
			iconWhiskey.renderer.material.color = color;
		}
		
		//Set active gun
		if (activeGun == 1){	// Navy
			// The saved gun is applied in this order. Gun 1 always applies. Guns 2 and 3 apply
			// only while they still have bullets. Any other value, including 0 from a missing key,
			// moves neither the check mark nor AssetHolder.gunNum.
			activeCheck.transform.position = iconNav.transform.position;
			AssetHolder.gunNum = 1;
		}
		
		else if (activeGun == 2 && bullets45 > 0){	// Colt
			activeCheck.transform.position = icon45.transform.position;
			AssetHolder.gunNum = 2;
		}
		else if (activeGun == 2 && bullets45 <= 0){	// Colt - No bullets
			// The saved gun has no bullets left, so this falls back to gun 1 and overwrites the
			// saved choice so the next load agrees.
			activeCheck.transform.position = iconNav.transform.position;
			AssetHolder.gunNum = 1;
			PlayerPrefs.SetInt("GunNumber", 1);
			
		}
		
		else if (activeGun == 3 && bulletsHC > 0){	// Hi-Cap
			activeCheck.transform.position = iconHC.transform.position;
			AssetHolder.gunNum = 3;
		}
		else if (activeGun == 3 && bulletsHC <= 0){	// Hi-Cap - No bullets
			activeCheck.transform.position = iconNav.transform.position;
			AssetHolder.gunNum = 1;
			PlayerPrefs.SetInt("GunNumber", 1);
			
		}
		
	}
	
	#endregion
	
	
	
	#region Set Prices
	
	/// <summary>
	/// These constants overwrite any inspector values each time Start runs. For example, 100 buys
	/// 12 Colt bullets, and 150 buys 12 Hi-Cap bullets.
	/// </summary>
	public virtual void  SetPrices (){
		
		cost45 = 100;
		costHC = 150;
		costSlow = 50;
		costDual = 75;
		costQuick = 100;
		costWhiskey = 75;
	}
	#endregion
	
	#region Get Locks
	// Retrieve Locked status for Armaments
	public virtual void  GetLocks (){
		
		// Each flag toggles one locked label. The quick flag alone drives lockedTextQD.
		c45Locked = PlayerPrefs.GetInt("Locked45");
		hcLocked = PlayerPrefs.GetInt("LockedHC");
		slowLocked = PlayerPrefs.GetInt("LockedSlow");
		dualLocked = PlayerPrefs.GetInt("LockedDual");
		quickLocked = PlayerPrefs.GetInt("LockedQuick");
		
		if (c45Locked == 0)
			lockedText45.SetActive(true);
		else
			lockedText45.SetActive(false);
		
		if (hcLocked == 0)
			lockedTextHC.SetActive(true);
		else
			lockedTextHC.SetActive(false);
		
		if (slowLocked == 0)
			lockedTextSlow.SetActive(true);
		else
			lockedTextSlow.SetActive(false);
		
		if (dualLocked == 0)
			lockedTextDual.SetActive(true);
		else
			lockedTextDual.SetActive(false);
		
		if (quickLocked == 0)
			lockedTextQD.SetActive(true);
		else
			lockedTextQD.SetActive(false);
	}
	
	#endregion
	
	
	#region Update
	
	
	// Main
	public virtual void  Update () {
		
		// The counters are rebuilt from the fields every frame, so a purchase shows on screen the
		// next frame without any other call.
		guiMoney.text = "$" + moneyTotal;
		guiAmmo45.text = "(" + bullets45 + ")";
		guiAmmoHC.text = "(" + bulletsHC + ")";
		guiDual.text = "(" + dualShots + ")";
		guiQuick.text = "(" + quickShots + ")";
		guiSlow.text = "(" + slowShots + ")";
		guiWhiskey.text = "(" + whiskeyHealth + ")";

	// Raycasting for on hover menu effects
	RaycastHit hit;
	
	// Get mouse position
	Ray ray = camera.ScreenPointToRay(Input.mousePosition);



	// Physics.Raycast without a distance argument has no length limit, so the 1000 only scales the
	// direction and the debug line. When nothing is hit, hit keeps its default value with a null
	// collider.
	if (Physics.Raycast(ray.origin, ray.direction * 1000, out hit))
	{
		Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow);

	}
	
	
	// Only clicks that land on a collider are handled. Gun selection matches collider names, while
	// the other buttons match tags. Selection is checked before the purchase branches, so a click
	// that buys the first ammo for a gun does not equip it in the same frame.
	if (Input.GetButtonDown("Fire1") && hit.collider != null){
	
	
		
		if (hit.collider.name == "IconNav"){	// Navy
			activeCheck.transform.position = iconNav.transform.position;
			AssetHolder.gunNum = 1;
			PlayerPrefs.SetInt("GunNumber", 1);
		}
		
		if (hit.collider.name == "Icon45" && bullets45 > 0){	// Colt
			activeCheck.transform.position = icon45.transform.position;
			AssetHolder.gunNum = 2;
			PlayerPrefs.SetInt("GunNumber", 2);
		}
		
		if (hit.collider.name == "IconHC" && bulletsHC > 0){	// Hi-Cap
			activeCheck.transform.position = iconHC.transform.position;
			AssetHolder.gunNum = 3;
			PlayerPrefs.SetInt("GunNumber", 3);
		}
		
		
		
		// Go to main game button
		if (hit.collider.tag == "ButtonContinue02"){ 
			
			// Saves the progress, using the static currentLevel, and then loads the main level
			// scene.
			buttonClick.audio.Play();
			
			// store data persistence
			if (prefNum == 0)
				PlayerPrefs.SetInt("pPrefs", 1);
			
			SetPrefs(currentLevel);
			Application.LoadLevel("GSMainLevel");
		}
		
		// Back button - Going from store to new-level menus
		if (hit.collider.tag == "ButtonBack02"){
			
			buttonClick.audio.Play();
			
			// Moves the level menu to local x 0 and the store to local x -20. Nothing is saved
			// here, so store changes stay only in memory.
			Vector3 levelPos = levelHolder.transform.localPosition;
			levelPos.x = 0;
			levelHolder.transform.localPosition = levelPos;
			Vector3 storePos = storeHolder.transform.localPosition;
			storePos.x = -20;
			storeHolder.transform.localPosition = storePos;
		}
		
		// Purchase routines
		if (c45Locked > 0 && hit.collider.tag == "IconColt"){ // Player has bought weapon and is selecting ammo
		
			// The check uses >=, so exact money is enough. Example: 100 money minus cost45 of 100
			// leaves 0 and adds 12 bullets. Money cannot drop below zero through any purchase
			// branch.
			if (moneyTotal >= cost45){
				
				moneyTotal = moneyTotal - cost45;
				bullets45 = bullets45 + 12;
				guiCost45.animation.Play("PurchasePrice");
				
				ammoSoundHolder.audio.Play();
				
				// Undims the icon once it has stock, which matches the dimming done in
				// GetInventory.
				if(icon45.renderer.material.color.a < 1){
					Color color = icon45.renderer.material.color;
					color.a = 1;
					
					icon45.renderer.material.color = color;
				}
				
			}
			else{	// Player doesn't have enough money - shake gui 
				
				// A failed purchase changes no field, only playing the shake animation.
				noMoneyHolder.animation.Play("NoMoney");
			}
		}
		
		// Works the same as the Colt branch: costHC for 12 Hi-Cap bullets.
		if (hcLocked > 0 && hit.collider.tag == "IconHC"){
			
			if (moneyTotal >= costHC){
				moneyTotal = moneyTotal - costHC;
				bulletsHC = bulletsHC + 12;
				guiCostHC.animation.Play("PurchasePrice");
				
				ammoSoundHolder.audio.Play();
				
				if(iconHC.renderer.material.color.a < 1){
					Color color3 = iconHC.renderer.material.color;
					color3.a = 1;
					
					iconHC.renderer.material.color = color3;
				}
			}
			else{	// Player doesn't have enough money - shake gui 
				
				noMoneyHolder.animation.Play("NoMoney");
			}
		}
		
		// Special items add one use per purchase instead of 12.
		if (slowLocked > 0 && hit.collider.tag == "IconSlow"){
			
			if (moneyTotal >= costSlow){
				
				moneyTotal = moneyTotal - costSlow;
				slowShots = slowShots + 1;
				guiCostSlow.animation.Play("PurchasePrice");
				
				specialSoundHolder.audio.Play();
				
				if(iconSlow.renderer.material.color.a < 1){
					Color color1 = iconSlow.renderer.material.color;
					color1.a = 1;
					
					iconSlow.renderer.material.color = color1;
				}
				
			}
			
			else{	// Player doesn't have enough money - shake gui 
				
				noMoneyHolder.animation.Play("NoMoney");
			}
			
		}
		
		if (dualLocked > 0 && hit.collider.tag == "IconDual"){
			
			if (moneyTotal >= costDual){
				moneyTotal = moneyTotal - costDual;
				dualShots = dualShots + 1;
				guiCostDual.animation.Play("PurchasePrice");
				
				specialSoundHolder.audio.Play();
				
				if(iconDual.renderer.material.color.a < 1){
					Color color2 = iconDual.renderer.material.color;
					color2.a = 1;
					
					iconDual.renderer.material.color = color2;
				}
				
				// The flag reads 0 until the first Dual purchase ever. It is saved immediately,
				// unlike the stock counts, so the tutorial plays only once, even if the store is
				// left without continuing.
				if (PlayerPrefs.GetInt("DualBought") == 0){	// Show tutorial first time item is purchased
					PlayerPrefs.SetInt("DualBought", 1);
					tutDualHolder.animation.Play("InfoBoxIn");
				}
				
			}
			else{	// Player doesn't have enough money - shake gui 
				
				noMoneyHolder.animation.Play("NoMoney");
			}
		}
		
		// The quick item is matched by the tag "IconSide".
		if (quickLocked > 0 && hit.collider.tag == "IconSide"){
			
			if (moneyTotal >= costQuick){
				
				moneyTotal = moneyTotal - costQuick;
				quickShots = quickShots + 1;
				guiCostQuick.animation.Play("PurchasePrice");
				
				specialSoundHolder.audio.Play();
				
				if(iconQuick.renderer.material.color.a < 1){
					Color color4 = iconQuick.renderer.material.color;
					color4.a = 1;
					
					iconQuick.renderer.material.color = color4;
				}
				
				// This works like the Dual flag above, with its own key.
				if (PlayerPrefs.GetInt("QuickBought") == 0){	// Show tutorial first time item is purchased
					PlayerPrefs.SetInt("QuickBought", 1);
					tutQuickHolder.animation.Play("InfoBoxIn");
				}	
			}
			else{	// Player doesn't have enough money - shake gui 
				
				noMoneyHolder.animation.Play("NoMoney");
			}
		}
		
		// Whiskey has no lock flag, so it can always be bought if the money covers costWhiskey.
		if (hit.collider.tag == "IconWhiskey"){
			
			if (moneyTotal >= costWhiskey){
				moneyTotal = moneyTotal - costWhiskey;
				whiskeyHealth = whiskeyHealth + 1;
				guiCostWhiskey.animation.Play("PurchasePrice");
				
				whiskeySoundHolder.audio.Play();
				
				if(iconWhiskey.renderer.material.color.a < 1){
					Color color5 = iconWhiskey.renderer.material.color;
					color5.a = 1;
					
					iconWhiskey.renderer.material.color = color5;
				}
			}
			else{	// Player doesn't have enough money - shake gui 
				
				noMoneyHolder.animation.Play("NoMoney");
			}
		}
	}
	



}
	#endregion // Update
}
