/*
 * Runs a level-select menu. Start reads lock flags and per-level stats from PlayerPrefs, paints
 * each level button as locked or unlocked, puts the level panel in view and the store panel off to
 * one side, and starts the menu music. Every frame, Update casts a ray from this object's camera
 * through the mouse; a Fire1 click on a tagged collider goes back to StartMenu, slides the store
 * panel into view, or passes the collider's name to SelectLevel. SelectLevel highlights the chosen
 * button, stores its number in AssetHolder.levelNumber and StoreMenu.currentLevel, and fills the
 * shared TextMesh panel from the loaded stats.
 */
using System;
using UnityEngine;


[Serializable]
public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Hidden in Start and shown only when Continue is clicked, so it appears together with the
    /// store panel.
    /// </summary>
    public GUIText guiMoney;
    /// <summary>
    /// These TextMesh fields form one shared stats panel; every SelectLevel branch overwrites them,
    /// so they show only the most recently chosen level.
    /// </summary>
    public TextMesh guiLevelName;
    public TextMesh guiStageNumber;
    public TextMesh guiLevelMoney;
    public TextMesh guiHitPercentage;
    public TextMesh guiHeadShots;
    public TextMesh guiGoals;
    public TextMesh guiGoalInfo;
    public TextMesh guiGoalReward;
    /// <summary>
    /// Whatever the inspector sets here is replaced in StartMusic by the object tagged
    /// MenuMusicHolder.
    /// </summary>
    public GameObject mainMenuMusicHolder;
    /// <summary>
    /// Reassigned in Start to the object tagged AssetHolder.
    /// </summary>
    public GameObject assetHolder;
    public GameObject levelHolder;
    public GameObject storeHolder;
    /// <summary>
    /// Its AudioSource gives the click sound for the back, continue and level buttons.
    /// </summary>
    public GameObject buttonClick;
    /// <summary>
    /// Its "ContinueMenu" animation is played once, on the first level chosen since this menu
    /// loaded.
    /// </summary>
    public GameObject continueButton;
    /// <summary>
    /// These twelve objects are only re-textured. SelectLevel identifies a click by the collider's
    /// name, "ButtonLevel01" to "ButtonLevel12", not by these references, so the names in the scene
    /// must match those strings.
    /// </summary>
    public GameObject l_01Button;
    public GameObject l_02Button;
    public GameObject l_03Button;
    public GameObject l_04Button;
    public GameObject l_05Button;
    public GameObject l_06Button;
    public GameObject l_07Button;
    public GameObject l_08Button;
    public GameObject l_09Button;
    public GameObject l_10Button;
    public GameObject l_11Button;
    public GameObject l_12Button;
    /// <summary>
    /// The three textures swapped onto the level buttons' main material to show unlocked, locked
    /// and selected.
    /// </summary>
    public Texture lButtonMatUnLocked;
    public Texture lButtonMatLocked;
    public Texture lButtonMatSelected;
    /// <summary>
    /// Starts at 1; Update copies it into StoreMenu.currentLevel when Continue is clicked.
    /// </summary>
    public int selectedLevel = 1;
    /// <summary>
    /// Lock flags for levels 2 to 12, loaded by GetLevels. A value above zero paints the button
    /// locked, and SelectLevel accepts the level only when the flag is exactly 0. Level 1 has no
    /// flag and can always be chosen.
    /// </summary>
    public int l_02Locked;
    public int l_03Locked;
    public int l_04Locked;
    public int l_05Locked;
    public int l_06Locked;
    public int l_07Locked;
    public int l_08Locked;
    public int l_09Locked;
    public int l_10Locked;
    public int l_11Locked;
    public int l_12Locked;
    /// <summary>
    /// Per-level head-shot counts from the HeadShots01..HeadShots12 keys, shown as "Head shots /
    /// n".
    /// </summary>
    public int headShotsL1;
    public int headShotsL2;
    public int headShotsL3;
    public int headShotsL4;
    public int headShotsL5;
    public int headShotsL6;
    public int headShotsL7;
    public int headShotsL8;
    public int headShotsL9;
    public int headShotsL10;
    public int headShotsL11;
    public int headShotsL12;
    /// <summary>
    /// Filled from TotalMoneyEarned; the per-level fields below come from
    /// MoneyEarned01..MoneyEarned12 and are shown as "Bounty / $n".
    /// </summary>
    public int totalMoney;
    public int moneyL1;
    public int moneyL2;
    public int moneyL3;
    public int moneyL4;
    public int moneyL5;
    public int moneyL6;
    public int moneyL7;
    public int moneyL8;
    public int moneyL9;
    public int moneyL10;
    public int moneyL11;
    public int moneyL12;
    /// <summary>
    /// Goal flags from LevelGoal01..LevelGoal12. A value of 0 shows the goal text and its reward;
    /// any other value shows "Completed" in red.
    /// </summary>
    public int goalL1;
    public int goalL2;
    public int goalL3;
    public int goalL4;
    public int goalL5;
    public int goalL6;
    public int goalL7;
    public int goalL8;
    public int goalL9;
    public int goalL10;
    public int goalL11;
    public int goalL12;
    /// <summary>
    /// Goal descriptions come from the inspector, not from PlayerPrefs, and are shown only while
    /// that level's goal flag is 0.
    /// </summary>
    public string goalInfoL1;
    public string goalInfoL2;
    public string goalInfoL3;
    public string goalInfoL4;
    public string goalInfoL5;
    public string goalInfoL6;
    public string goalInfoL7;
    public string goalInfoL8;
    public string goalInfoL9;
    public string goalInfoL10;
    public string goalInfoL11;
    public string goalInfoL12;
    /// <summary>
    /// Hit percentages, read from keys whose level numbers have no leading zero (HitPercentageL1,
    /// not L01), and shown with two decimals.
    /// </summary>
    public float overallhitPercent;
    public float hitPercentL1;
    public float hitPercentL2;
    public float hitPercentL3;
    public float hitPercentL4;
    public float hitPercentL5;
    public float hitPercentL6;
    public float hitPercentL7;
    public float hitPercentL8;
    public float hitPercentL9;
    public float hitPercentL10;
    public float hitPercentL11;
    public float hitPercentL12;
    /// <summary>
    /// Guards the continue animation. Nothing in this class sets it back to false, so it resets
    /// only when the scene reloads and a new instance is created.
    /// </summary>
    public bool levelWasSelected;

    /// <summary>
    /// Start must load the lock flags and stats before any click reaches SelectLevel; otherwise
    /// every flag is still 0 and the panel shows zeros.
    /// </summary>
    public virtual void  Start()
    {
        // FindWithTag returns the first active object with that tag, so the scene should hold just
        // one.
        assetHolder = GameObject.FindWithTag("AssetHolder");
        // The money text stays hidden while the level panel is in front.
        guiMoney.active = false;
        // localPosition returns a copy of the Vector3 struct, so the copy is edited and assigned
        // back; setting .x on the property directly would not compile.
        Vector3 levelHolderPosition = levelHolder.transform.localPosition;
        levelHolderPosition.x = 0;
        levelHolder.transform.localPosition = levelHolderPosition;
        // The store panel is parked 20 units to the left at x = -20. Continue swaps the two x
        // values, bringing the store to 0 and moving the level panel to -20.
        Vector3 storeHolderPosition = storeHolder.transform.localPosition;
        storeHolderPosition.x = -20;
        storeHolder.transform.localPosition = storeHolderPosition;
        // GetLevels runs before GetStats, and both run before StartMusic. The order of the two
        // loaders does not matter, since neither reads the other's fields.
        GetLevels();
        GetStats();
        StartMusic();
    }

    /// <summary>
    /// Sets the static AssetHolder.mainMenuMusic flag, then asks the MainMenuMusic component on the
    /// object tagged MenuMusicHolder to start playing. The scene must contain such an object
    /// carrying that component.
    /// </summary>
    public virtual void StartMusic()
    {
        AssetHolder.mainMenuMusic = true;
        mainMenuMusicHolder = GameObject.FindWithTag("MenuMusicHolder");
        ((MainMenuMusic) mainMenuMusicHolder.GetComponent(typeof(MainMenuMusic))).StartMusic();
    }

    /// <summary>
    /// Raycasts every frame so the debug ray can be drawn, but acts only on the frame Fire1 goes
    /// down.
    /// </summary>
    public virtual void  Update()
    {
        // A default RaycastHit has a null collider, which is what the click test below uses to
        // tell that nothing was hit.
        RaycastHit hit = new RaycastHit();
        // The component's camera shortcut means this script must sit on a GameObject that has a
        // Camera.
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        // This Raycast overload has no distance limit, and the 1000 factor only sets how far the
        // yellow debug ray is drawn in the Scene view. The ray is drawn only when something is
        // hit.
        if (Physics.Raycast(ray.origin, ray.direction * 1000, out hit)) Debug.DrawRay(ray.origin, ray.direction * 1000, Color.yellow);
        // The three tag tests are separate ifs rather than else-ifs. A collider has one tag, so at
        // most one branch runs per click.
        if (Input.GetButtonDown("Fire1") && hit.collider != null)
        {
            // Back: plays the click sound and loads the StartMenu scene by name. The sound may be
            // cut off by the scene change.
            if (hit.collider.tag == "ButtonBack")
            {
                buttonClick.audio.Play();
                Application.LoadLevel("StartMenu");
            }
            // Continue: mirrors the positions set in Start, moving the level panel to x = -20 and
            // the store panel to x = 0, then passes a level number to the store and shows the
            // money text.
            if (hit.collider.tag == "ButtonContinue")
            {
                buttonClick.audio.Play();
                Vector3 levelHolderPosition = levelHolder.transform.localPosition;
                levelHolderPosition.x = -20;
                levelHolder.transform.localPosition = levelHolderPosition;
                Vector3 storeHolderPosition = storeHolder.transform.localPosition;
                storeHolderPosition.x = 0;
                storeHolder.transform.localPosition = storeHolderPosition;
                StoreMenu.currentLevel = selectedLevel;
                guiMoney.active = true;
            }
            // Level buttons share one tag, so the collider's GameObject name tells SelectLevel
            // which one was clicked.
            if (hit.collider.tag == "ButtonLevels")
            {
                SelectLevel(hit.collider.name);
            }
        }
    }

    /// <summary>
    /// Each of the twelve blocks compares the name and, for levels 2 to 12, also requires the lock
    /// flag to be 0. A locked level or an unknown name falls through every test and changes
    /// nothing, not even the click sound. A match clears the old highlight, textures the new
    /// button, records the level number in both static fields, and refills the panel.
    /// </summary>
    public virtual void SelectLevel(string lName)
    {
        // Level 1 has no lock check, so it can be chosen on any save.
        if (lName == "ButtonLevel01")
        {
            // The old highlight must be cleared before the new texture goes on; otherwise the
            // previously chosen button would stay highlighted.
            ResetSelectedButtons();
            l_01Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 1;
            StoreMenu.currentLevel = 1;
            guiLevelName.text = "Level 1";
            guiStageNumber.text = "Stages 3";
            // For example, with moneyL1 = 250, hitPercentL1 = 62.5f and headShotsL1 = 3, the panel
            // reads "Bounty / $250", "Hit % / 62.50" and "Head shots / 3". ToString("F2") always
            // gives two decimals, so an unplayed level shows "0.00".
            guiLevelMoney.text = "Bounty / $" + moneyL1;
            guiHitPercentage.text = "Hit % / " + hitPercentL1.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL1;
            buttonClick.audio.Play();
            // Only the first successful selection plays the continue animation; later selections
            // just refresh the panel.
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            // Both goal branches set the colour and character size, because the goal TextMesh is
            // shared and would otherwise keep the look of the level shown before.
            if (goalL1 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                // Rewards in the unfinished-goal branches are hard-coded strings: $100 times the
                // level number for levels 1 to 8, and $100 for levels 9 to 12.
                guiGoalReward.text = "$100";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL1;
            }
            else
            {
                guiGoals.text = "Level goal";
                // A finished goal clears the reward text and shows "Completed" in larger red type
                // in place of the description.
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Same steps as level 1, but a positive lock flag blocks the selection; here the click
        // sound plays before the highlight reset.
        if (lName == "ButtonLevel02" && l_02Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_02Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 2;
            StoreMenu.currentLevel = 2;
            guiLevelName.text = "Level 2";
            guiStageNumber.text = "Stages 3";
            guiLevelMoney.text = "Bounty / $" + moneyL2;
            guiHitPercentage.text = "Hit % / " + hitPercentL2.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL2;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL2 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$200";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL2;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // The stage count shown is a fixed string: "Stages 3" for levels 1 to 3 and 9 to 12, and
        // "Stages 4" for levels 4 to 8.
        if (lName == "ButtonLevel03" && l_03Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_03Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 3;
            StoreMenu.currentLevel = 3;
            guiLevelName.text = "Level 3";
            guiStageNumber.text = "Stages 3";
            guiLevelMoney.text = "Bounty / $" + moneyL3;
            guiHitPercentage.text = "Hit % / " + hitPercentL3.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL3;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL3 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$300";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL3;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // From level 4 on, the stage label becomes "Stages 4"; the rest follows the level 2
        // pattern with the L4 fields.
        if (lName == "ButtonLevel04" && l_04Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_04Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 4;
            StoreMenu.currentLevel = 4;
            guiLevelName.text = "Level 4";
            guiStageNumber.text = "Stages 4";
            guiLevelMoney.text = "Bounty / $" + moneyL4;
            guiHitPercentage.text = "Hit % / " + hitPercentL4.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL4;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL4 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$400";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL4;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 5 uses the L5 fields and a "$500" reward when its goal is unfinished.
        if (lName == "ButtonLevel05" && l_05Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_05Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 5;
            StoreMenu.currentLevel = 5;
            guiLevelName.text = "Level 5";
            guiStageNumber.text = "Stages 4";
            guiLevelMoney.text = "Bounty / $" + moneyL5;
            guiHitPercentage.text = "Hit % / " + hitPercentL5.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL5;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL5 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$500";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL5;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 6 follows the same steps, reading the L6 stats and goal flag.
        if (lName == "ButtonLevel06" && l_06Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_06Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 6;
            StoreMenu.currentLevel = 6;
            guiLevelName.text = "Level 6";
            guiStageNumber.text = "Stages 4";
            guiLevelMoney.text = "Bounty / $" + moneyL6;
            guiHitPercentage.text = "Hit % / " + hitPercentL6.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL6;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL6 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$600";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL6;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 7 follows the same steps, reading the L7 stats and goal flag.
        if (lName == "ButtonLevel07" && l_07Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_07Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 7;
            StoreMenu.currentLevel = 7;
            guiLevelName.text = "Level 7";
            guiStageNumber.text = "Stages 4";
            guiLevelMoney.text = "Bounty / $" + moneyL7;
            guiHitPercentage.text = "Hit % / " + hitPercentL7.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL7;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL7 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$700";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL7;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 8 is the last with "Stages 4" and a reward scaled by its number ($800).
        if (lName == "ButtonLevel08" && l_08Locked == 0)
        {
            buttonClick.audio.Play();
            ResetSelectedButtons();
            l_08Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 8;
            StoreMenu.currentLevel = 8;
            guiLevelName.text = "Level 8";
            guiStageNumber.text = "Stages 4";
            guiLevelMoney.text = "Bounty / $" + moneyL8;
            guiHitPercentage.text = "Hit % / " + hitPercentL8.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL8;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL8 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$800";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL8;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Levels 9 to 12 return to "Stages 3" and a "$100" reward, and their blocks do not call
        // buttonClick.audio.Play.
        if (lName == "ButtonLevel09" && l_09Locked == 0)
        {
            ResetSelectedButtons();
            l_09Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 9;
            StoreMenu.currentLevel = 9;
            guiLevelName.text = "Level 9";
            guiStageNumber.text = "Stages 3";
            guiLevelMoney.text = "Bounty / $" + moneyL9;
            guiHitPercentage.text = "Hit % / " + hitPercentL9.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL9;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL9 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$100";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL9;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 10 follows the level 9 pattern with its own lock flag, stats and goal text.
        if (lName == "ButtonLevel10" && l_10Locked == 0)
        {
            ResetSelectedButtons();
            l_10Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 10;
            StoreMenu.currentLevel = 10;
            guiLevelName.text = "Level 10";
            guiStageNumber.text = "Stages 3";
            guiLevelMoney.text = "Bounty / $" + moneyL10;
            guiHitPercentage.text = "Hit % / " + hitPercentL10.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL10;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL10 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$100";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL10;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 11 follows the level 9 pattern with its own lock flag, stats and goal text.
        if (lName == "ButtonLevel11" && l_11Locked == 0)
        {
            ResetSelectedButtons();
            l_11Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 11;
            StoreMenu.currentLevel = 11;
            guiLevelName.text = "Level 11";
            guiStageNumber.text = "Stages 3";
            guiLevelMoney.text = "Bounty / $" + moneyL11;
            guiHitPercentage.text = "Hit % / " + hitPercentL11.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL11;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL11 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$100";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL11;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                guiGoalInfo.text = "Completed";
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
        // Level 12, the last block; an unmatched name leaves the method having changed nothing.
        if (lName == "ButtonLevel12" && l_12Locked == 0)
        {
            ResetSelectedButtons();
            l_12Button.renderer.material.mainTexture = lButtonMatSelected;
            AssetHolder.levelNumber = 12;
            StoreMenu.currentLevel = 12;
            guiLevelName.text = "Level 12";
            guiStageNumber.text = "Stages 3";
            guiLevelMoney.text = "Bounty / $" + moneyL12;
            guiHitPercentage.text = "Hit % / " + hitPercentL12.ToString("F2");
            guiHeadShots.text = "Head shots / " + headShotsL12;
            if (!levelWasSelected)
            {
                continueButton.animation.Play("ContinueMenu");
                levelWasSelected = true;
            }
            if (goalL12 == 0)
            {
                guiGoalInfo.renderer.material.color = Color.white;
                guiGoals.text = "Level goal";
                guiGoalReward.text = "$100";
                guiGoalInfo.characterSize = 0.1f;
                guiGoalInfo.text = goalInfoL12;
            }
            else
            {
                guiGoals.text = "Level goal";
                guiGoalReward.text = "";
                // Character size is set before the text here, unlike the other blocks; both values
                // are applied before the frame renders, so the result is the same.
                guiGoalInfo.characterSize = 0.19f;
                guiGoalInfo.text = "Completed";
                guiGoalInfo.renderer.material.color = Color.red;
            }
        }
    }

    /// <summary>
    /// Puts the unlocked texture back on every selectable button. Locked buttons are skipped so
    /// they keep the locked texture from GetLevels; a locked button can never be the highlighted
    /// one, because SelectLevel refuses it.
    /// </summary>
    public virtual void ResetSelectedButtons()
    {
        // Level 1 is reset with no check, since it has no lock flag.
        l_01Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_02Locked == 0) l_02Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_03Locked == 0) l_03Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_04Locked == 0) l_04Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_05Locked == 0) l_05Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_06Locked == 0) l_06Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_07Locked == 0) l_07Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_08Locked == 0) l_08Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_09Locked == 0) l_09Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_10Locked == 0) l_10Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_11Locked == 0) l_11Button.renderer.material.mainTexture = lButtonMatUnLocked;
        if (l_12Locked == 0) l_12Button.renderer.material.mainTexture = lButtonMatUnLocked;
    }

    /// <summary>
    /// PlayerPrefs.GetFloat and GetInt return 0 for a missing key, so on a fresh save every
    /// percentage, count and bounty reads 0 and every goal shows as unfinished.
    /// </summary>
    public virtual void GetStats()
    {
        // The overall hit percentage is loaded here, but SelectLevel does not show it.
        overallhitPercent = PlayerPrefs.GetFloat("OverallHitPercentage");
        hitPercentL1 = PlayerPrefs.GetFloat("HitPercentageL1");
        hitPercentL2 = PlayerPrefs.GetFloat("HitPercentageL2");
        hitPercentL3 = PlayerPrefs.GetFloat("HitPercentageL3");
        hitPercentL4 = PlayerPrefs.GetFloat("HitPercentageL4");
        hitPercentL5 = PlayerPrefs.GetFloat("HitPercentageL5");
        hitPercentL6 = PlayerPrefs.GetFloat("HitPercentageL6");
        hitPercentL7 = PlayerPrefs.GetFloat("HitPercentageL7");
        hitPercentL8 = PlayerPrefs.GetFloat("HitPercentageL8");
        hitPercentL9 = PlayerPrefs.GetFloat("HitPercentageL9");
        hitPercentL10 = PlayerPrefs.GetFloat("HitPercentageL10");
        hitPercentL11 = PlayerPrefs.GetFloat("HitPercentageL11");
        hitPercentL12 = PlayerPrefs.GetFloat("HitPercentageL12");
        // Head-shot, money and goal keys use two-digit level numbers (HeadShots01), unlike the
        // hit-percentage keys above; code that writes these keys must use the same spelling.
        headShotsL1 = PlayerPrefs.GetInt("HeadShots01");
        headShotsL2 = PlayerPrefs.GetInt("HeadShots02");
        headShotsL3 = PlayerPrefs.GetInt("HeadShots03");
        headShotsL4 = PlayerPrefs.GetInt("HeadShots04");
        headShotsL5 = PlayerPrefs.GetInt("HeadShots05");
        headShotsL6 = PlayerPrefs.GetInt("HeadShots06");
        headShotsL7 = PlayerPrefs.GetInt("HeadShots07");
        headShotsL8 = PlayerPrefs.GetInt("HeadShots08");
        headShotsL9 = PlayerPrefs.GetInt("HeadShots09");
        headShotsL10 = PlayerPrefs.GetInt("HeadShots10");
        headShotsL11 = PlayerPrefs.GetInt("HeadShots11");
        headShotsL12 = PlayerPrefs.GetInt("HeadShots12");
        // Total money is read from its own key, not summed from the per-level values below.
        totalMoney = PlayerPrefs.GetInt("TotalMoneyEarned");
        moneyL1 = PlayerPrefs.GetInt("MoneyEarned01");
        moneyL2 = PlayerPrefs.GetInt("MoneyEarned02");
        moneyL3 = PlayerPrefs.GetInt("MoneyEarned03");
        moneyL4 = PlayerPrefs.GetInt("MoneyEarned04");
        moneyL5 = PlayerPrefs.GetInt("MoneyEarned05");
        moneyL6 = PlayerPrefs.GetInt("MoneyEarned06");
        moneyL7 = PlayerPrefs.GetInt("MoneyEarned07");
        moneyL8 = PlayerPrefs.GetInt("MoneyEarned08");
        moneyL9 = PlayerPrefs.GetInt("MoneyEarned09");
        moneyL10 = PlayerPrefs.GetInt("MoneyEarned10");
        moneyL11 = PlayerPrefs.GetInt("MoneyEarned11");
        moneyL12 = PlayerPrefs.GetInt("MoneyEarned12");
        // Any non-zero stored value counts as a completed goal in SelectLevel.
        goalL1 = PlayerPrefs.GetInt("LevelGoal01");
        goalL2 = PlayerPrefs.GetInt("LevelGoal02");
        goalL3 = PlayerPrefs.GetInt("LevelGoal03");
        goalL4 = PlayerPrefs.GetInt("LevelGoal04");
        goalL5 = PlayerPrefs.GetInt("LevelGoal05");
        goalL6 = PlayerPrefs.GetInt("LevelGoal06");
        goalL7 = PlayerPrefs.GetInt("LevelGoal07");
        goalL8 = PlayerPrefs.GetInt("LevelGoal08");
        goalL9 = PlayerPrefs.GetInt("LevelGoal09");
        goalL10 = PlayerPrefs.GetInt("LevelGoal10");
        goalL11 = PlayerPrefs.GetInt("LevelGoal11");
        goalL12 = PlayerPrefs.GetInt("LevelGoal12");
    }
    /// <summary>
    /// Loads the eleven lock flags and paints each button accordingly. A missing key reads as 0,
    /// which means unlocked, so a save that never wrote these keys shows every level open.
    /// </summary>
    public virtual void GetLevels()
    {
        l_02Locked = PlayerPrefs.GetInt("LevelLocked02");
        l_03Locked = PlayerPrefs.GetInt("LevelLocked03");
        l_04Locked = PlayerPrefs.GetInt("LevelLocked04");
        l_05Locked = PlayerPrefs.GetInt("LevelLocked05");
        l_06Locked = PlayerPrefs.GetInt("LevelLocked06");
        l_07Locked = PlayerPrefs.GetInt("LevelLocked07");
        l_08Locked = PlayerPrefs.GetInt("LevelLocked08");
        l_09Locked = PlayerPrefs.GetInt("LevelLocked09");
        l_10Locked = PlayerPrefs.GetInt("LevelLocked10");
        l_11Locked = PlayerPrefs.GetInt("LevelLocked11");
        l_12Locked = PlayerPrefs.GetInt("LevelLocked12");

        // Only values above zero count as locked here; each button gets one texture or the other,
        // so this also overwrites any texture set in the inspector.
        if (l_02Locked > 0) l_02Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_02Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_03Locked > 0) l_03Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_03Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_04Locked > 0) l_04Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_04Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_05Locked > 0) l_05Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_05Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_06Locked > 0) l_06Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_06Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_07Locked > 0) l_07Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_07Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_08Locked > 0) l_08Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_08Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_09Locked > 0) l_09Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_09Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_10Locked > 0) l_10Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_10Button.renderer.material.mainTexture = lButtonMatUnLocked;

        if (l_11Locked > 0) l_11Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_11Button.renderer.material.mainTexture = lButtonMatUnLocked;

        // The level 1 button is never painted here and keeps the texture assigned in the editor
        // until a selection resets it.
        if (l_12Locked > 0) l_12Button.renderer.material.mainTexture = lButtonMatLocked;
        else l_12Button.renderer.material.mainTexture = lButtonMatUnLocked;
    }
    /// <summary>
    /// Loads the GSMainLevel scene by name; the scene has to be included in the build settings for
    /// LoadLevel to find it.
    /// </summary>
    public virtual void LoadGame()
    {
        Application.LoadLevel("GSMainLevel");
    }
}
