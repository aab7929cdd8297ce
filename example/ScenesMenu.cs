// GSMainMenu: the level panel (MainMenu) and the store panel (StoreMenu) on one camera, sliding
// between x 0 (in front of the camera) and x -20, and the store's two tutorial boxes.
using UnityEngine;
using static Player.Builder;

namespace Player
{
	static partial class Scenes
	{
		/// <summary>The level goals, as GoalsChecker checks them (only the scene holds the texts).</summary>
		public static readonly string[] Goals =
		{
			"Get 5 head shots", "Hit 70% of your shots", "Use no whiskey", "Hit 80% of your shots",
			"Get 15 head shots", "Hit 80% with 20 chest shots", "Need no extra wave", "Get 20 head shots, hit 90%",
		};

		/// <summary>
		/// Makes a tagged, rendered, animated button with a 1.2 by 0.4 box collider under parent at
		/// (x, y, 0). With null text no label child is made, which the store's price buttons need,
		/// since they put their own TextMesh on the button object itself.
		/// </summary>
		static GameObject Button(string name, string tag, GameObject parent, float x, float y, string text)
		{
			GameObject b = Obj(name, parent, x, y, 0).Tagged(tag).Renders().Animates();
			b.Add<BoxCollider>().size = new Vector3(1.2f, 0.4f, 0.1f);
			if (text != null) Text(name + "Text", b, 0, 0, -0.1f, text);
			return b;
		}

		static void MainMenuScene()
		{
			GameObject cam = Cam("Main Camera", 0, 0, 0).Tagged("MainCamera");
			// Both menu scripts live on the one camera and receive the same click sound and panel
			// holders. Their money displays are separate: MainMenu gets a GUIText, and StoreMenu a
			// TextMesh inside the store panel.
			MainMenu mm = cam.Add<MainMenu>();
			StoreMenu sm = cam.Add<StoreMenu>();
			GameObject click = Obj("ButtonClick").Sounds();
			mm.buttonClick = sm.buttonClick = click;

			// the level panel
			GameObject levels = Obj("LevelHolder", null, 0, 0, 5);
			mm.levelHolder = sm.levelHolder = levels;
			// Twelve level buttons in four columns and three rows, 0.8 apart: i % 4 is the column
			// and the integer i / 4 the row. For i = 5 that gives x -3.2 + 0.8 = -2.4 and y 1.8 -
			// 0.8 = 1.0, and the names run zero-padded from ButtonLevel01 to ButtonLevel12.
			GameObject[] buttons = new GameObject[12];
			for (int i = 0; i < 12; i++)
			{
				buttons[i] = Obj("ButtonLevel" + (i + 1).ToString("00"), levels, -3.2f + i % 4 * 0.8f, 1.8f - i / 4 * 0.8f, 0).Tagged("ButtonLevels").Renders();
				// The 0.6 square collider is smaller than the 0.8 spacing, leaving a 0.2 gap
				// between neighbouring buttons' colliders.
				buttons[i].Add<BoxCollider>().size = new Vector3(0.6f, 0.6f, 0.1f);
			}
			// buttons[i] becomes the field of level i + 1, so the grid order is the level order.
			mm.l_01Button = buttons[0]; mm.l_02Button = buttons[1]; mm.l_03Button = buttons[2]; mm.l_04Button = buttons[3];
			mm.l_05Button = buttons[4]; mm.l_06Button = buttons[5]; mm.l_07Button = buttons[6]; mm.l_08Button = buttons[7];
			mm.l_09Button = buttons[8]; mm.l_10Button = buttons[9]; mm.l_11Button = buttons[10]; mm.l_12Button = buttons[11];
			mm.lButtonMatLocked = Tex("LevelLocked");
			mm.lButtonMatUnLocked = Tex("LevelUnlocked");
			mm.lButtonMatSelected = Tex("LevelSelected");
			// The level info texts start empty and sit in one column at x 0.5, 0.4 apart, from y
			// 2.2 down to -0.6.
			mm.guiLevelName = Text("LevelName", levels, 0.5f, 2.2f, 0, "");
			mm.guiStageNumber = Text("StageNumber", levels, 0.5f, 1.8f, 0, "");
			mm.guiLevelMoney = Text("LevelMoney", levels, 0.5f, 1.4f, 0, "");
			mm.guiHitPercentage = Text("HitPercentage", levels, 0.5f, 1.0f, 0, "");
			mm.guiHeadShots = Text("HeadShots", levels, 0.5f, 0.6f, 0, "");
			mm.guiGoals = Text("Goals", levels, 0.5f, 0.2f, 0, "");
			mm.guiGoalInfo = Text("GoalInfo", levels, 0.5f, -0.2f, 0, "");
			mm.guiGoalReward = Text("GoalReward", levels, 0.5f, -0.6f, 0, "");
			// Goals holds eight texts, so levels 1 to 8 get Goals[0] to Goals[7] and levels 9 to
			// 12 get an empty goal text.
			mm.goalInfoL1 = Goals[0]; mm.goalInfoL2 = Goals[1]; mm.goalInfoL3 = Goals[2]; mm.goalInfoL4 = Goals[3];
			mm.goalInfoL5 = Goals[4]; mm.goalInfoL6 = Goals[5]; mm.goalInfoL7 = Goals[6]; mm.goalInfoL8 = Goals[7];
			mm.goalInfoL9 = mm.goalInfoL10 = mm.goalInfoL11 = mm.goalInfoL12 = "";
			// No field keeps this button, so its name and tag are all that identify it, as with
			// the store's Continue02 and Back02 below.
			Button("Back", "ButtonBack", levels, -3, -2.3f, "Back");
			mm.continueButton = Button("Continue", "ButtonContinue", levels, 8, -2.3f, "Continue");
			// The money label has no parent, so it stays put when the panels move. A GUIText is
			// placed by its x and y as fractions of the screen, here near the top left.
			GameObject money = Obj("MoneyLabel", null, 0.1f, 0.95f, 0);
			mm.guiMoney = money.Add<GUIText>();
			mm.guiMoney.text = "Money";

			// the store panel
			GameObject store = Obj("StoreHolder", null, -20, 0, 5);
			sm.storeHolder = mm.storeHolder = store;
			sm.guiMoney = Text("Money", store, 0, 2.3f, 0, "");
			// Only these three icons get a box from Box. ActiveCheck sits on IconNav's spot, 0.1
			// further toward negative z.
			sm.iconNav = Obj("IconNav", store, -3, 1.5f, 0).Box(0.8f, 0.8f, 0.1f).Renders();
			sm.icon45 = Obj("Icon45", store, -2, 1.5f, 0).Box(0.8f, 0.8f, 0.1f).Renders();
			sm.iconHC = Obj("IconHC", store, -1, 1.5f, 0).Box(0.8f, 0.8f, 0.1f).Renders();
			sm.activeCheck = Obj("ActiveCheck", store, -3, 1.5f, -0.1f).Renders();
			sm.iconSlow = Obj("IconSlow", store, 0.5f, 1.5f, 0).Renders();
			sm.iconDual = Obj("IconDual", store, 1.5f, 1.5f, 0).Renders();
			sm.iconQuick = Obj("IconQuick", store, 2.5f, 1.5f, 0).Renders();
			sm.iconWhiskey = Obj("IconWhiskey", store, 3.3f, 1.5f, 0).Renders();
			sm.guiAmmo45 = Text("Ammo45", store, -2, 0.9f, 0, "");
			sm.guiAmmoHC = Text("AmmoHC", store, -1, 0.9f, 0, "");
			sm.guiSlow = Text("Slow", store, 0.5f, 0.9f, 0, "");
			sm.guiDual = Text("Dual", store, 1.5f, 0.9f, 0, "");
			sm.guiQuick = Text("Quick", store, 2.5f, 0.9f, 0, "");
			sm.guiWhiskey = Text("Whiskey", store, 3.3f, 0.9f, 0, "");
			// Each price is a TextMesh on the label-less button object itself. The tag does not
			// always match the name: Cost45 is tagged IconColt and CostQuick is tagged IconSide.
			sm.guiCost45 = Button("Cost45", "IconColt", store, -2, 0.3f, null).Add<TextMesh>(); sm.guiCost45.text = "$100";
			sm.guiCostHC = Button("CostHC", "IconHC", store, -1, 0.3f, null).Add<TextMesh>(); sm.guiCostHC.text = "$150";
			sm.guiCostSlow = Button("CostSlow", "IconSlow", store, 0.5f, 0.3f, null).Add<TextMesh>(); sm.guiCostSlow.text = "$50";
			sm.guiCostDual = Button("CostDual", "IconDual", store, 1.5f, 0.3f, null).Add<TextMesh>(); sm.guiCostDual.text = "$75";
			sm.guiCostQuick = Button("CostQuick", "IconSide", store, 2.5f, 0.3f, null).Add<TextMesh>(); sm.guiCostQuick.text = "$100";
			sm.guiCostWhiskey = Button("CostWhiskey", "IconWhiskey", store, 3.3f, 0.3f, null).Add<TextMesh>(); sm.guiCostWhiskey.text = "$75";
			// The Locked labels are kept as GameObjects rather than TextMeshes. Whiskey, the sixth
			// priced item, gets no Locked label.
			sm.lockedText45 = Text("Locked45", store, -2, -0.2f, 0, "Locked").gameObject;
			sm.lockedTextHC = Text("LockedHC", store, -1, -0.2f, 0, "Locked").gameObject;
			sm.lockedTextSlow = Text("LockedSlow", store, 0.5f, -0.2f, 0, "Locked").gameObject;
			sm.lockedTextDual = Text("LockedDual", store, 1.5f, -0.2f, 0, "Locked").gameObject;
			sm.lockedTextQD = Text("LockedQuick", store, 2.5f, -0.2f, 0, "Locked").gameObject;
			// NoMoney overlaps the store's money text at the same x and y, 0.05 further toward
			// negative z.
			sm.noMoneyHolder = Obj("NoMoney", store, 0, 2.3f, -0.05f).Renders().Animates();
			sm.ammoSoundHolder = Obj("AmmoSound").Sounds();
			sm.specialSoundHolder = Obj("SpecialSound").Sounds();
			sm.whiskeySoundHolder = Obj("WhiskeySound").Sounds();
			Button("Continue02", "ButtonContinue02", store, 0.8f, -2.3f, "Continue");
			Button("Back02", "ButtonBack02", store, -3, -2.3f, "Back");

			// the tutorials, above the screen until InfoBoxIn slides them in
			GameObject dual = Obj("TutDual", null, 0, 10, 4).Renders().Animates();
			// Each tutorial box has no parent and is handed to StoreMenu as a holder, while its
			// own script gets the pages and icons.
			TutDuals td = dual.Add<TutDuals>();
			sm.tutDualHolder = dual;
			td.infoText01 = Page("DualInfo01", dual, "Dual shot: both guns fire at once");
			td.infoText02 = Page("DualInfo02", dual, "Press S during a level");
			td.infoText03 = Page("DualInfo03", dual, "Click two targets: each gun takes one");
			td.bulletsLeft = Obj("BulletsLeft", dual, -1.5f, 0.2f, -0.1f).Renders().Animates();
			td.bulletsRight = Obj("BulletsRight", dual, 1.5f, 0.2f, -0.1f).Renders().Animates();
			td.dualIcon = Obj("DualIcon", dual, -1.5f, -0.6f, -0.1f).Renders().Animates();
			td.mouseIcon = MouseIcon("DualMouse", dual);
			// ArrowDual on the mouse icon shares the dual icon with TutDuals, and its two targets
			// sit at x -0.5 and 0.5.
			ArrowDual ad = td.mouseIcon.Add<ArrowDual>();
			ad.dualIcon = td.dualIcon;
			ad.target01 = Target("DualTarget01", dual, -0.5f);
			ad.target02 = Target("DualTarget02", dual, 0.5f);
			td.nextButton = Button("Next", "Untagged", dual, 1.5f, -1.2f, "Next").Sounds();
			td.nextButton.Add<NextButton>().dualHolder = dual;

			GameObject quick = Obj("TutQuick", null, 0, 10, 4).Renders().Animates();
			TutQuick tq = quick.Add<TutQuick>();
			sm.tutQuickHolder = quick;
			tq.infoText01 = Page("QuickInfo01", quick, "Quick draw: fan the right gun");
			tq.infoText02 = Page("QuickInfo02", quick, "Press D during a level");
			tq.infoText03 = Page("QuickInfo03", quick, "Click up to the gun's bullets");
			tq.infoText04 = Page("QuickInfo04", quick, "Then press Space to fire them all");
			tq.bulletsRight = Obj("QuickBullets", quick, 1.5f, 0.2f, -0.1f).Renders().Animates();
			tq.mouseIcon = MouseIcon("QuickMouse", quick);
			ArrowQuick aq = tq.mouseIcon.Add<ArrowQuick>();
			// The quick icon is held only by ArrowQuick, not by TutQuick. The five targets span x
			// -1 to 1 in steps of 0.5.
			aq.quickIcon = Obj("QuickIcon", quick, -1.5f, -0.6f, -0.1f).Renders().Animates();
			aq.target01 = Target("QuickTarget01", quick, -1);
			aq.target02 = Target("QuickTarget02", quick, -0.5f);
			aq.target03 = Target("QuickTarget03", quick, 0);
			aq.target04 = Target("QuickTarget04", quick, 0.5f);
			aq.target05 = Target("QuickTarget05", quick, 1);
			GameObject next = Button("NextQuick", "Untagged", quick, 1.5f, -1.2f, "Next").Sounds();
			next.Add<NextButtonQuick>().quickHolder = quick;
		}

		// a page of a tutorial's text, shown by its script one at a time
		static TextMesh Page(string name, GameObject box, string text) { return Text(name, box, 0, 0.8f, -0.1f, text); }

		// a target the tutorial's mouse icon shows, hidden until its event
		static GameObject Target(string name, GameObject box, float x) { return Obj(name, box, x, -0.6f, -0.1f).Renders().Animates().Hidden(); }

		// the tutorial's mouse icon, faded out until its page comes
		static GameObject MouseIcon(string name, GameObject box)
		{
			GameObject m = Obj(name, box, 0, -0.2f, -0.1f).Renders().Animates().Sounds();
			// White with alpha 0: TutQuick's fade changes only alpha, so its icon ends opaque
			// white.
			m.renderer.material.color = new Color(1, 1, 1, 0);
			return m;
		}
	}
}
