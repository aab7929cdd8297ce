// One short builder a scene: the objects that the scene's scripts find by tag, name or field.
using System;
using UnityEngine;
using static Player.Builder;

namespace Player
{
	static partial class Scenes
	{
		/// <summary>
		/// Clips.Find is handed to Engine as its clip lookup before any object is built. A name
		/// without a builder returns before FillFields, so nothing is filled. Otherwise FillFields
		/// runs last, once every object and prefab of the scene exists, and fills only what the
		/// builder left unset.
		/// </summary>
		public static void Build(string name)
		{
			Engine.Clips = Clips.Find;
			switch (name)
			{
				case "Logo": Logo(); break;
				case "StartMenu": StartMenu(); break;
				case "GSMainMenu": MainMenuScene(); break;
				case "GSMainLevel": Level(); break;
				case "GSEndLevel": EndLevel(); break;
				case "Boss": Boss(); break;
				default: return; // a scene without a builder holds nothing
			}
			FillFields();
		}

		/// <summary>The objects that Logo starts and that are kept across scenes.</summary>
		public static void Kept()
		{
			// Host also calls this before loading any first scene other than Logo, so these tagged
			// holders and their scripts exist there too.
			Obj("AssetHolder").Tagged("AssetHolder").Add<AssetHolder>();
			Obj("MainMenuMusic").Tagged("MenuMusicHolder").Sounds(true).Add<MainMenuMusic>();
			Obj("KongAPI").Tagged("KongHolder").Add<Kongregate>();
		}

		static void Logo()
		{
			Kept();
			GameObject cam = Cam("Main Camera", 0, 0, 0).Tagged("MainCamera");
			Logo logo = cam.Add<Logo>();
			logo.icon = Obj("Icon", null, 0, 1, 5).Renders();
			// Color is a struct, so the material's color is copied, its alpha is set to 0, and it
			// is assigned back. The icon starts fully transparent.
			Color c = logo.icon.renderer.material.color;
			c.a = 0;
			logo.icon.renderer.material.color = c;
			GameObject holder = Obj("LogoHolder", null, 0, -0.5f, 5).Renders().Animates();
			LogoAnimate la = holder.Add<LogoAnimate>();
			logo.logoHolder = holder;
			la.mainCamera = cam;
			// The three holes start hidden. Each has a one-second sound. Their local z of −0.1
			// puts them in front of the holder, toward the camera at z 0.
			la.bulletHole01 = Obj("BulletHole01", holder, -1, 0, -0.1f).Renders().Sounds().Hidden();
			la.bulletHole02 = Obj("BulletHole02", holder, 0, 0.2f, -0.1f).Renders().Sounds().Hidden();
			la.bulletHole03 = Obj("BulletHole03", holder, 1, -0.1f, -0.1f).Renders().Sounds().Hidden();
			// At z −0.2, the blood spots sit one step nearer the camera than the holes they match.
			la.bloodSpot01 = Obj("BloodSpot01", holder, -1, 0, -0.2f);
			la.bloodSpot02 = Obj("BloodSpot02", holder, 0, 0.2f, -0.2f);
			la.bloodSpot03 = Obj("BloodSpot03", holder, 1, -0.1f, -0.2f);
			la.bloodParticle = Prefab(Obj("BloodParticle").Renders());
		}

		static void StartMenu()
		{
			GameObject cam = Cam("Main Camera", 0, 0, 0).Tagged("MainCamera");
			PlayButtons pb = cam.Add<PlayButtons>();
			// The buttons start at x 6, where the LoadNewIn and LoadContinueIn moves begin before
			// sliding them to 1.5 and −1.5. The text's local z of −0.6 is scaled by the button's
			// 0.2 depth, which puts it 0.12 units in front.
			pb.newButton = Obj("NewButton", null, 6, -1, 5).Tagged("ButtonNew").Box(2, 0.8f, 0.2f).Renders().Animates();
			Text("NewText", pb.newButton, 0, 0, -0.6f, "New");
			pb.continueButton = Obj("ContinueButton", null, 6, -1, 5).Tagged("ButtonContinue").Box(2, 0.8f, 0.2f).Renders().Animates();
			Text("ContinueText", pb.continueButton, 0, 0, -0.6f, "Continue");
			pb.buttonClick = Obj("ButtonClick").Sounds();
		}
	}
}
