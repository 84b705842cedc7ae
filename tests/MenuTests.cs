/*
 * Exercises the menu-side scripts (the return from the ending, the wardrobe, the achievements
 * room, the level select, completion percentage, dialogs, in-level buttons, the tutorial and
 * tapping Miku) by building named objects with Obj and Comp and seeding saved values. Each test
 * then advances with Player.Frame or Player.Run and asserts on text, renderers, saved values and
 * Player.Scene. Helper methods at the end assemble the recurring rooms, and Fill plays the
 * inspector's part by giving public Material and Texture fields named instances. LoadingPicture
 * stores the loading renderer and camera in instance fields, so a test must call it, directly or
 * through a room helper, before AssertLoading reads them.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Accessory object names in the order Worn reports them, so expected strings such as "MWing01
	/// MWing02" follow this order.
	/// </summary>
	static readonly string[] Accessories = { "MWing01", "MWing02", "MCat", "MChibi", "Box001", "Box002" };
	/// <summary>
	/// Set by LoadingPicture and read by AssertLoading; they stay null until a test calls
	/// LoadingPicture.
	/// </summary>
	MeshRenderer loadImg;
	Camera cameraImg;

	[Fact]
	public void MenuWelcomesBackAfterTheEndingThenPlaysTheIntro()
	{
		// DivaOk at 1 selects the welcome-back path, and the first frame is expected to reset it
		// to 0.
		Save.SaveFloat("DivaOk", 1);
		Camera cam = Comp<Camera>("Camera", typeof(AudioSource));
		Text subtitles = Comp<Text>("Subtitulos");
		AudioSource line = Comp<AudioSource>("a1");
		Obj("Jaki");
		Obj("BCopy");
		// Both UIControlCopy instances get the same camera, the one carrying the AudioSource.
		Comp<UIControlCopy>("UIControls").cam1 = cam;
		Player.Frame();
		Assert.Equal("Ahhh, it was fun!", subtitles.text);
		Assert.True(line.isPlaying);
		Assert.Equal(0f, Load.LoadFloat("DivaOk"));
		Assert.Null(GameObject.Find("Jaki"));
		// After 5.1 s the spoken line is over and the subtitles are expected to be cleared.
		Player.Run(5.1f);
		Assert.Equal("", subtitles.text);

		// The next menu plays the intro.
		Obj("Jaki");
		// With DivaOk now 0 the second menu runs the intro: Jaki goes between 1.9 s and 2.1 s, and
		// the copy text appears within the next 3 s while BCopy is destroyed.
		Obj("BCopy");
		Text copy = Comp<Text>("Copy");
		Comp<UIControlCopy>("UIControls").cam1 = cam;
		Player.Run(1.9f);
		Assert.NotNull(GameObject.Find("Jaki"));
		Player.Run(0.2f);
		Assert.Null(GameObject.Find("Jaki"));
		Assert.Equal("", copy.text);
		Player.Run(3f);
		Assert.Equal("Ver. 1.0", copy.text);
		Assert.Null(GameObject.Find("BCopy"));
	}

	[Fact]
	public void MenuClearsGiganteAndPicksAtMostOnePose()
	{
		// Gigante at 1 is expected to be reset by the menu's first frame, so a giant size does not
		// carry over from a level.
		Save.SaveFloat("Gigante", 1);
		Animator anim = Miku().GetComponent<Animator>();
		Transform turn = Obj("RotaMiku").transform;
		Obj("Menu", typeof(SetAnim));
		Player.Frame();
		Assert.Equal(0f, Load.LoadFloat("Gigante"));
		// Counts the pose flags that are set. Only at most one is required, and the rotation check
		// ties a chosen pose to a turned RotaMiku, since a w below 1 means a non-identity
		// rotation.
		int poses = Array.FindAll(new[] { "AnimMenu", "AnimMenu2", "AnimMenu3", "AnimMenu4" }, anim.GetBool).Length;
		Assert.True(poses <= 1);
		Assert.Equal(poses == 1, turn.rotation.w < 1f);
	}

	[Fact]
	public void WardrobeDressesMikuSavesTheLookAndPutsItBackOnTheNextStart()
	{
		MenuModuloTexturas clothes = Wardrobe();
		TextMesh caption = GameObject.Find("caption").GetComponent<TextMesh>();
		// Clothes hides every accessory, so nothing is worn before the first click.
		Assert.Equal("", Worn());
		Assert.Equal("orig1", clothes.blusa.mainTexture.name);
		// Each tuple gives a button, the accessories left visible and the blouse texture name. The
		// clicks run in order, so each row also shows that the previous look was replaced; for
		// example, BtnAngel after BtnMariposa hides Box001 and Box002 and shows both wings.
		foreach (var (button, worn, blouse) in new[] {
			("BtnWings", "MWing01 MWing02", "orig1"), ("BtnNeko", "MCat", "orig1"), ("BtnChibi", "MChibi", "orig1"),
			("BtnMariposa", "Box001 Box002", "orig1"), ("BtnAngel", "MWing01 MWing02", "ang1"), ("BlackI", "", "black1"),
			("BtnMusic", "", "mus1"), ("BtnReset", "", "orig1") })
		{
			Click(GameObject.Find(button));
			Assert.Equal(worn, Worn());
			Assert.Equal(blouse, clothes.blusa.mainTexture.name);
		}
		// After BtnReset the skirt is expected to have the colour 129,111,111 with alpha 0.
		Assert.Equal((Color)new Color32(129, 111, 111, 0), clothes.Skirt.color);

		// Music outfit, a random colour, then the cat ears; the saved values below record these
		// three choices.
		Click(GameObject.Find("BtnMusic"));
		Click(GameObject.Find("BtnRandom"));
		Click(GameObject.Find("BtnNeko"));
		Color colour = clothes.blusa.color;
		// The random colour must differ from 140,140,140, so the later ColorB checks show the
		// random pick was stored.
		Assert.NotEqual((Color)new Color32(140, 140, 140, 0), colour);
		Click(GameObject.Find("BtnSave"));
		Assert.Equal("OK", caption.text);
		Assert.Equal("Help", Player.Scene);
		AssertLoading();
		// The next Wardrobe confirms these codes: Accesorio 2 brings back MCat and Outfit 3 brings
		// back mus1.
		Assert.Equal(2f, Load.LoadFloat("Accesorio"));
		Assert.Equal(3f, Load.LoadFloat("Outfit"));
		Assert.Equal(1f, Load.LoadFloat("Outfit2"));
		Assert.Equal(colour, Load.LoadColor("ColorB"));

		// The next Start puts the saved look back on, and a save of only another accessory keeps the colours.
		clothes = Wardrobe();
		Assert.Equal("MCat", Worn());
		Assert.Equal("mus1", clothes.blusa.mainTexture.name);
		Assert.Equal(colour, clothes.blusa.color);
		Click(GameObject.Find("BtnChibi"));
		Click(GameObject.Find("BtnSave"));
		// Chibi saves as 3, and ColorB keeps the random colour because only the accessory changed.
		Assert.Equal(3f, Load.LoadFloat("Accesorio"));
		Assert.Equal(colour, Load.LoadColor("ColorB"));

		// Back leaves without saving.
		clothes = Wardrobe();
		// A third Start restores the saved colour again.
		Assert.Equal(colour, clothes.blusa.color);
		Click(GameObject.Find("BtnNeko"));
		// Menu is called directly rather than through Click; the Neko choice must not reach
		// Accesorio, which stays 3.
		GameObject.Find("BtnBack").GetComponent<MenuModuloBack>().Menu();
		AssertLoading();
		// One frame later the wardrobe objects are gone.
		Player.Frame();
		Assert.Null(GameObject.Find("BtnNeko"));
		Assert.Equal(3f, Load.LoadFloat("Accesorio"));
	}

	[Fact]
	public void AchievementsRoomDressesMikuShowsEarnedRewardsAndCaptions()
	{
		// Outfit 1 should dress Miku in the angel look (both wings and ang1); ach4 and ach14 mark
		// two earned achievements.
		Save.SaveFloat("Outfit", 1);
		Save.SaveFloat("ach4", 1);
		Save.SaveFloat("ach14", 1);
		MenuModuloTexturas clothes = Clothes();
		// Fill gives AchUblk a material, which the room is expected to put on the Status renderer
		// of an earned achievement.
		MenuControlAchievement room = Fill(Comp<MenuControlAchievement>("AchievementControl"));
		room.Texturas = clothes.gameObject;
		room.m1 = Comp<AudioSource>("m1");
		// Status04 matches the saved ach4; Status05 has no saved value.
		Renderer earned = Comp<MeshRenderer>("Status04"), locked = Comp<MeshRenderer>("Status05");
		Obj("Status14", typeof(MeshRenderer));
		// The rewards start hidden, and the first frame is expected to show MikuFigure01ID3 and
		// NotaParti01.
		foreach (string reward in new[] { "MikuFigure01ID1", "MikuFigure01ID2", "MikuFigure01ID3", "NotaParti01" })
			Comp<MeshRenderer>(reward).enabled = false;
		ParticleSystem notes = Comp<ParticleSystem>("PartiEfect01");
		AudioSource click = Comp<AudioSource>("MenuModule");
		TextMesh caption = Comp<TextMesh>("caption");
		Obj("BtnAch05", typeof(MenuAchievement), typeof(BoxCollider));
		Obj("DualTouchMobileControls");
		LoadingPicture();
		Player.Frame();

		Assert.Equal("MWing01 MWing02", Worn());
		Assert.Equal("ang1", clothes.blusa.mainTexture.name);
		Assert.True(room.m1.isPlaying);
		// Assert.Same checks reference identity, so the earned status must carry the exact AchUblk
		// instance.
		Assert.Same(room.AchUblk, earned.material);
		Assert.NotSame(room.AchUblk, locked.material);
		Assert.True(GameObject.Find("MikuFigure01ID3").GetComponent<MeshRenderer>().enabled);
		Assert.True(GameObject.Find("NotaParti01").GetComponent<MeshRenderer>().enabled);
		Assert.True(notes.isPlaying);

		// Clicking an achievement button plays the click sound and writes its hint into caption.
		Click(GameObject.Find("BtnAch05"));
		Assert.True(click.isPlaying);
		Assert.Equal("Place the Earth on the Pedestal in the Do Re Mi Stage.", caption.text);

		Fill(Comp<MenuAchievementBack>("BtnBack")).Menu();
		Assert.Equal("Help", Player.Scene);
		AssertLoading();
	}

	[Fact]
	public void LevelSelectAfterTheEndingLoadsTheLevelWithItsSheetsCleared()
	{
		// Diva 1 marks the ending as reached, and module 1 supplies the scene prefix, so level 3
		// loads as "1Level3".
		Save.SaveFloat("Diva", 1);
		Save.SaveString("module", "1");
		// PartiCheck07 is set beforehand so the test can see the level load clear it.
		Save.SaveFloat("PartiCheck07", 1);
		Save.SaveFloat("ach3", 1);
		Save.SaveFloat("ach5", 1);
		Animator wings = LevelSelectRoom();
		LevelSelectAchi leeks = Comp<LevelSelectAchi>("Leeks");
		// Two separate leek objects, both hidden; with ach3 and ach5 saved, only leek02 is
		// expected to show.
		leeks.leek01 = Leek();
		leeks.leek02 = Leek();
		Player.Frame();
		Assert.True(wings.enabled);
		Assert.True(GameObject.Find("Ala01").GetComponent<MeshRenderer>().enabled);
		Assert.False(leeks.leek01.GetComponent<MeshRenderer>().enabled);
		Assert.True(leeks.leek02.GetComponent<MeshRenderer>().enabled);

		// BtnAch03 carries the LevelSelect script, so its click stores NxtLevel 3 and clears the
		// sheet flag.
		Click(GameObject.Find("BtnAch03"));
		Assert.Equal("1Level3", Player.Scene);
		Assert.Equal(3f, Load.LoadFloat("NxtLevel"));
		Assert.Equal(0f, Load.LoadFloat("PartiCheck07"));
		AssertLoading();
	}

	[Fact]
	public void CompletionCountsLevelsAchievementsAndTheEnding()
	{
		// NxtLevel 3 plus the five achievements ach3 to ach7 are expected to give 22%; adding Diva
		// raises this to 31%.
		Save.SaveFloat("NxtLevel", 3);
		for (int i = 3; i <= 7; i++) Save.SaveFloat("ach" + i, 1);
		Text subtitles = Comp<Text>("Subtitulos");
		Obj("Percent", typeof(PercentGame));
		Player.Frame();
		Assert.Equal("22% Complete", subtitles.text);

		Save.SaveFloat("Diva", 1);
		// A new PercentGame object is created so the value is worked out again after Diva is
		// saved.
		Obj("Percent", typeof(PercentGame));
		Player.Frame();
		Assert.Equal("31% Complete", subtitles.text);
	}

	[Fact]
	public void QuitDialogNoBringsBackTheMenuWhoseExitQuitsAndHelpLoadsHelp()
	{
		// Quit dialog with only BtnYes2 and BtnNo5. The menu buttons' colliders start disabled,
		// and the later BExit and BHelp clicks expect No to have brought the menu back.
		UIControlDialog dialog = Dialog("BtnYes2", "BtnNo5");
		foreach (string button in new[] { "BHelp", "BPlay", "BExit" })
			Obj(button, typeof(BoxCollider), typeof(AudioSource)).GetComponent<BoxCollider>().enabled = false;
		Obj("DialogBackGroup", typeof(AudioSource));
		Obj("MHearts", typeof(ParticleSystem));
		Fill(Comp<UIControlHelp>("UIControls", typeof(UIControlExit)));
		Comp<Text>("Subtitulos").text = "Hello";
		LoadingPicture();
		// A sheet window is added so the test can check that leaving for Help destroys
		// WindowsManager.
		WindowsManager.AddWindow(new Texture { name = "sheet" }, 1f, 5f);
		Player.Frame();

		Click(GameObject.Find("BtnNo5"));
		Assert.False(dialog.cameradlg.enabled);
		// Exit quits after about 2 s: not yet at 1.9 s, done by 2.1 s.
		Click(GameObject.Find("BExit"));
		Player.Run(1.9f);
		Assert.False(Player.Quit);
		Player.Run(0.2f);
		Assert.True(Player.Quit);

		Click(GameObject.Find("BHelp"));
		Assert.Equal("Help", Player.Scene);
		AssertLoading();
		Assert.Null(GameObject.Find("WindowsManager"));
	}

	[Fact]
	public void LeaveDialogNoStaysYesGoesToTheMenuAndTheQuitDialogQuits()
	{
		// module 1 makes Yes load "1MainMenu".
		Save.SaveString("module", "1");
		UIControlDialog dialog = Dialog("BtnYes", "BtnNo");
		Animator anim = Miku().GetComponent<Animator>();
		// The virtual stick starts disabled, and No is expected to enable it again.
		Canvas stick = Comp<Canvas>("virtualControls");
		stick.enabled = false;
		Obj("DualTouchMobileControls", typeof(Canvas));
		Obj("BackMenu", typeof(AudioSource));
		Obj("DialogBackGroup", typeof(AudioSource));
		ParticleSystem hearts = Comp<ParticleSystem>("MHearts");
		LoadingPicture("2");
		WindowsManager.AddWindow(new Texture { name = "sheet" }, 1f, 5f);
		Player.Frame();

		// No closes the dialog, restores the controls and makes Miku clap with hearts; Clap is
		// expected to be cleared within 1 s.
		Click(GameObject.Find("BtnNo"));
		Assert.False(dialog.cameradlg.enabled);
		Assert.True(stick.enabled);
		Assert.True(anim.GetBool("Clap"));
		Assert.True(hearts.isPlaying);
		Player.Run(1f);
		Assert.False(anim.GetBool("Clap"));

		// Opened again, Yes leaves for the module's main menu and takes the popup away.
		dialog.cameradlg.enabled = true;
		// The collider is enabled by hand so the second click registers.
		GameObject.Find("BtnYes").GetComponent<BoxCollider>().enabled = true;
		Click(GameObject.Find("BtnYes"));
		Assert.Equal("1MainMenu", Player.Scene);
		AssertLoading();
		Assert.Null(GameObject.Find("WindowsManager"));

		// A fresh dialog whose BtnYes2 quits the game.
		Dialog("BtnYes2");
		Obj("BPlay", typeof(AudioSource));
		Player.Frame();
		Click(GameObject.Find("BtnYes2"));
		Assert.True(Player.Quit);
	}

	[Fact]
	public void InLevelButtonsResizeMikuAndLeaveForTheMenuOrHelp()
	{
		UIControl ui = LevelButtons();
		Transform miku = Obj("miku").transform, rig = Obj("MultipurposeCameraRig").transform;
		Obj("MikuCaeNo", typeof(Lvl09MikuStart));
		BoxCollider rex1 = Comp<BoxCollider>("PlaneTRex1"), rex3 = Comp<BoxCollider>("TPlaneTRex3");
		Obj("TPlaneTRex2", typeof(BoxCollider));
		AudioSource grow = Comp<AudioSource>("BigSound");
		Obj("SmallSound", typeof(AudioSource));
		Obj("Sounds", typeof(AudioSource));

		// Small scales Miku and the camera rig to 0.1, enables PlaneTRex1 and disables
		// TPlaneTRex3. Big reverses both, saves Gigante as 1 and plays the grow sound.
		ui.Small();
		Assert.Equal(0.1f, miku.localScale.x);
		Assert.Equal(0.1f, rig.localScale.x);
		Assert.True(rex1.enabled);
		Assert.False(rex3.enabled);
		ui.Big();
		Assert.Equal(1f, miku.localScale.x);
		Assert.Equal(1f, rig.localScale.x);
		Assert.Equal(1f, Load.LoadFloat("Gigante"));
		Assert.False(rex1.enabled);
		Assert.True(rex3.enabled);
		Assert.True(grow.isPlaying);
		// Going small again clears Gigante and stops the grow sound.
		ui.Small();
		Assert.Equal(0f, Load.LoadFloat("Gigante"));
		Assert.False(grow.isPlaying);

		Canvas small = GameObject.Find("BtnSmall").GetComponent<Canvas>();
		// Menu2 loads plain "MainMenu" and hides the size button.
		ui.Menu2();
		Player.Frame();
		Assert.Equal("MainMenu", Player.Scene);
		Assert.False(small.enabled);
		AssertLoading();
		Assert.Null(GameObject.Find("WindowsManager"));

		// Help and Menu each get a freshly built set of buttons and a new popup, and each is
		// expected to load its scene and remove WindowsManager.
		foreach (var (press, scene) in new (Action<UIControl>, string)[] { (u => u.Help(), "Help"), (u => u.Menu(), "MainMenu") })
		{
			press(LevelButtons());
			Player.Frame();
			Assert.Equal(scene, Player.Scene);
			AssertLoading();
			Assert.Null(GameObject.Find("WindowsManager"));
		}
	}

	[Fact]
	public void FirstRunTutorialShowsTheHintsInTurnAndLaterVisitsShowAllControls()
	{
		// Tuto is not saved yet, so this first visit runs the timed hint sequence.
		Lvl00Controls tuto = Tutorial();
		Canvas controls = Comp<Canvas>("DualTouchMobileControls");
		controls.enabled = false;
		// Run calls add up, so the checks fall at 3.5 s, 17.5 s, 45.5 s and 66.5 s; Tuto is
		// already saved as 1 at the first.
		Player.Run(3.5f);
		Assert.Equal(1f, Load.LoadFloat("Tuto"));
		Assert.True(On(tuto.Btn01));
		Assert.True(On(tuto.LeftS));
		Assert.False(On(tuto.RightS));
		Player.Run(14f);
		Assert.False(On(tuto.Btn01));
		Assert.True(On(tuto.Btn03));
		Player.Run(28f);
		Assert.True(On(tuto.Btn02));
		Assert.True(On(tuto.RightS));
		// The mobile controls stay off until the sequence ends, then come on as the tutorial plane
		// is destroyed.
		Assert.False(controls.enabled);
		Player.Run(21f);
		Assert.False(On(tuto.Btn05));
		Assert.True(controls.enabled);
		Assert.Null(GameObject.Find("PlaneTuto0"));

		// With Tuto saved the next visit shows both sticks at once.
		tuto = Tutorial();
		// A single frame is enough here, because with Tuto saved both sticks show at once.
		Player.Frame();
		Assert.True(On(tuto.LeftS));
		Assert.True(On(tuto.RightS));
		Assert.Null(GameObject.Find("PlaneTuto0"));
	}

	[Fact]
	public void TappingMikuPlaysHeartsAndIgnoresTapsForThreeSeconds()
	{
		// Touch's fields are filled by hand because the tap logic reads them directly.
		TouchMiku touch = Comp<TouchMiku>("TMiku");
		touch.Mikuchan = Obj("Mikuchan", typeof(BoxCollider));
		touch.MHeartsPick = Obj("MHeartsPick", typeof(AudioSource), typeof(ParticleSystem));
		AudioSource sound = touch.MHeartsPick.GetComponent<AudioSource>();
		ParticleSystem hearts = touch.MHeartsPick.GetComponent<ParticleSystem>();

		Click(touch.Mikuchan);
		Assert.True(sound.isPlaying);
		Assert.True(hearts.isPlaying);
		// Stopping the sound by hand lets the ignored tap show up as no new playback.
		sound.Stop();
		Player.Run(2.5f);
		Click(touch.Mikuchan);
		// A tap 2.5 s after the first is ignored; the hearts stop by 3 s, and a tap after that
		// plays again.
		Assert.False(sound.isPlaying);
		Player.Run(0.5f);
		Assert.False(hearts.isPlaying);
		Click(touch.Mikuchan);
		Assert.True(sound.isPlaying);
	}

	[Fact]
	public void DivaGatesTheLevelsTheWingsAndTheLeaveDialogAndAnotherButtonsClickDoesNothing()
	{
		// Without Diva the wings stay still, and the level button shows no loading, loads no scene
		// and leaves NxtLevel at 0.
		Save.SaveString("module", "1");
		Animator wings = LevelSelectRoom();
		Obj("Licencias", typeof(LicenciasAlita));
		Player.Frame();
		Assert.False(wings.enabled);

		// BtnAch01 has no copy of its own: the copy on BtnAch03 leaves its click alone.
		Click(GameObject.Find("BtnAch01"));
		// A disabled loading camera shows that the click on BtnAch01 started nothing.
		Assert.False(cameraImg.enabled);

		Click(GameObject.Find("BtnAch03"));
		AssertLoading();
		Assert.Null(Player.Scene);
		Assert.Equal(0f, Load.LoadFloat("NxtLevel"));

		// Once level 10 is finished the licences show the wings and leaving a level goes to the level select.
		Save.SaveFloat("Diva", 1);
		Obj("Licencias", typeof(LicenciasAlita));
		// With Diva saved, Yes goes to LevelSelect, where the earlier leave test without Diva went
		// to "1MainMenu".
		Dialog("BtnYes");
		LoadingPicture("2");
		Player.Frame();
		Assert.True(wings.enabled);
		Click(GameObject.Find("BtnYes"));
		Assert.Equal("LevelSelect", Player.Scene);
	}

	/// <summary>What the inspector fills: a material per material field, a texture per texture field
	/// (the loading pictures Textura01-05 all "load").</summary>
	static T Fill<T>(T script)
	{
		// GetFields visits public fields only. A Texture field whose name starts with Textura is
		// named "load", the name AssertLoading expects on the loading picture.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
			else if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name.StartsWith("Textura") ? "load" : f.Name });
		return script;
	}

	/// <summary>The loading picture (LoadImg) and its camera (CameraImg), off; or LoadImg2 and CameraImg2.</summary>
	void LoadingPicture(string suffix = "")
	{
		loadImg = Comp<MeshRenderer>("LoadImg" + suffix, typeof(AudioSource));
		cameraImg = Comp<Camera>("CameraImg" + suffix);
		// Starting off lets AssertLoading tell that a scene change switched the camera on.
		cameraImg.enabled = false;
	}

	void AssertLoading()
	{
		// Together these show that the loading screen appeared with one of the Textura textures.
		Assert.True(cameraImg.enabled);
		Assert.Equal("load", loadImg.material.mainTexture.name);
	}

	/// <summary>Miku's accessories (hidden) and her clothes' materials on Texturas.</summary>
	static MenuModuloTexturas Clothes()
	{
		// MCat uses a SkinnedMeshRenderer and the others a MeshRenderer; Worn reads them all
		// through Renderer.
		foreach (string a in Accessories) Obj(a, a == "MCat" ? typeof(SkinnedMeshRenderer) : typeof(MeshRenderer)).GetComponent<Renderer>().enabled = false;
		return Fill(Comp<MenuModuloTexturas>("Texturas"));
	}

	static string Worn()
	{
		// Joins the visible accessory names with spaces, in Accessories order; an empty string
		// means none is shown.
		return string.Join(" ", Array.FindAll(Accessories, a => GameObject.Find(a).GetComponent<Renderer>().enabled));
	}

	/// <summary>The wardrobe after its first frame: every button with its copy of MenuModuloRadon, and Back.</summary>
	MenuModuloTexturas Wardrobe()
	{
		Obj("MenuModule", typeof(MikuPersonalize), typeof(AudioSource));
		MenuModuloTexturas clothes = Clothes();
		foreach (string b in new[] { "BtnWings", "BtnNeko", "BtnChibi", "BtnMariposa", "BtnAngel", "BlackI", "BtnMusic", "BtnRandom", "BtnReset", "BtnSave" })
			Fill(Comp<MenuModuloRadon>(b, typeof(BoxCollider))).Texturas = clothes.gameObject;
		Fill(Comp<MenuModuloBack>("BtnBack"));
		Obj("caption", typeof(TextMesh));
		Obj("DualTouchMobileControls", typeof(Canvas));
		LoadingPicture();
		// The first frame runs the wardrobe's start-up, which applies any saved look, so callers
		// see the restored state.
		Player.Frame();
		return clothes;
	}

	/// <summary>The level select: the click sound, the wings (hidden), BtnAch03 with its copy of
	/// LevelSelect and BtnAch01 without one.</summary>
	Animator LevelSelectRoom()
	{
		Obj("MenuModule", typeof(AudioSource));
		Animator wings = Comp<Animator>("Alitas3");
		wings.enabled = false;
		foreach (string w in new[] { "Ala01", "Ala02", "Alitas2" }) Comp<MeshRenderer>(w).enabled = false;
		// Only BtnAch03 gets the LevelSelect script, which the Diva test relies on when it clicks
		// BtnAch01.
		Fill(Comp<LevelSelect>("BtnAch03", typeof(BoxCollider)));
		Obj("BtnAch01", typeof(BoxCollider));
		Obj("DualTouchMobileControls", typeof(Canvas));
		LoadingPicture();
		return wings;
	}

	static GameObject Leek()
	{
		GameObject leek = Obj("leek", typeof(MeshRenderer));
		leek.GetComponent<MeshRenderer>().enabled = false;
		return leek;
	}

	/// <summary>An open dialog with the named buttons; its camera looks along +z like the main one.</summary>
	static UIControlDialog Dialog(params string[] buttons)
	{
		Camera cam = Comp<Camera>("CameraDialogBAck", typeof(AudioSource));
		// Placed at z -100 so that it looks along +z toward objects at the origin.
		cam.transform.position = new Vector3(0, 0, -100);
		foreach (string b in buttons) Obj(b, typeof(BoxCollider));
		UIControlDialog dialog = Fill(Comp<UIControlDialog>("Dialog"));
		dialog.cameradlg = cam;
		return dialog;
	}

	/// <summary>A level's buttons (UIControlBtns) with the popup up.</summary>
	UIControl LevelButtons()
	{
		foreach (string c in new[] { "MobileSingleStickControlRig", "DualTouchMobileControls", "BtnSmall", "BtnBig" }) Obj(c, typeof(Canvas));
		Obj("BackMenu", typeof(AudioSource));
		LoadingPicture("2");
		// The popup window is added here, so each use of LevelButtons can check that leaving
		// removes WindowsManager.
		WindowsManager.AddWindow(new Texture { name = "sheet" }, 1f, 5f);
		return Fill(Comp<UIControl>("UIControlBtns"));
	}

	/// <summary>Level 0's tutorial: each hint and stick a hidden canvas, and the tutorial plane.</summary>
	static Lvl00Controls Tutorial()
	{
		Lvl00Controls tuto = Comp<Lvl00Controls>("Controls");
		// Each public field of Lvl00Controls gets a disabled Canvas object of the same name, so On
		// can read any hint's visibility.
		foreach (FieldInfo f in typeof(Lvl00Controls).GetFields())
		{
			Canvas c = Comp<Canvas>(f.Name);
			c.enabled = false;
			f.SetValue(tuto, c.gameObject);
		}
		Obj("PlaneTuto0");
		return tuto;
	}

	static bool On(GameObject hint)
	{
		return hint.GetComponent<Canvas>().enabled;
	}
}
