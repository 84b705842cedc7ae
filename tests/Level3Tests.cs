/*
 * Drives the level 3 scene scripts through the shared test base. Each test creates only the named
 * objects a script looks up and fills in its public fields. It then runs one frame so the scripts
 * start, and drives the scene with trigger entries, button presses and timed runs. Results are
 * checked through saved values read with Load, enabled cameras and canvases, playing audio and
 * particles, drawn textures and destroyed objects. Arrive, ExitTrain and Game1 build setups that
 * several tests reuse, and Leave, Press and At are small steps shared across the tests. The
 * comeback test relies on values saved before Player.Clear still loading after it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class Level3Tests : GameTest
{
	/// <summary>
	/// Moves the object far from every trigger in these tests and runs a frame. Tests call it
	/// before entering a trigger the object is already inside, so the next Enter starts from
	/// outside.
	/// </summary>
	static void Leave(GameObject player)
	{
		player.transform.position = new Vector3(-1000, 0, 0);
		Player.Frame();
	}

	/// <summary>
	/// The button is set down and then one frame runs, so scripts that poll the cross-platform
	/// button during that frame see the press.
	/// </summary>
	static void Press(string button)
	{
		CrossPlatformInputManager.SetButtonDown(button);
		Player.Frame();
	}

	/// <summary>
	/// Positions are compared in their default string form, so float differences smaller than
	/// Vector3's rounded formatting don't fail an equality check.
	/// </summary>
	static string At(GameObject go) { return go.transform.position.ToString(); }

	// ---- Start, bridge, achievement

	static Lvl03MikuStart Arrive()
	{
		// The subtitle Text must exist before the frame runs, because the start script writes
		// "Go!!!" into it (asserted in the test below).
		Obj("Subtitulos", typeof(Text));
		Lvl03MikuStart start = Comp<Lvl03MikuStart>("Start");
		start.MikuPos = Miku();
		start.Mcam2 = Obj("Mcam2");
		start.ready = Comp<AudioSource>("ready");
		// This first frame runs the start script. It saves the checkpoint number, the character
		// position and the camera position.
		Player.Frame();
		return start;
	}

	[Fact]
	public void StartSavesMikuAndCameraAndAComebackOnSevenRestoresBoth()
	{
		Lvl03MikuStart first = Arrive();
		// Level 3 starts at checkpoint 7. The train checkpoint below raises it to 8, and the level
		// 4 start tests pick it up from 8.
		Assert.Equal(7f, Load.LoadFloat("PosiCheck"));
		Assert.Equal("Go!!!", GameObject.Find("Subtitulos").GetComponent<Text>().text);
		Assert.True(first.MikuPos.GetComponent<Animator>().GetBool("Saludar"));
		string miku = At(first.MikuPos), cam = At(first.Mcam2);

		// The second Arrive builds new objects at their default spots while PosiCheck is already
		// 7. Equal positions afterwards therefore show that both spots were loaded back from the
		// save.
		Player.Clear();
		Lvl03MikuStart again = Arrive();
		Assert.Equal(miku, At(again.MikuPos));
		Assert.Equal(cam, At(again.Mcam2));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void BridgeSavesMikusPosition()
	{
		GameObject miku = Miku();
		GameObject bridge = Trigger("CubeTBridge", typeof(Lvl03SaveBridge));
		Player.Frame();

		Enter(miku, bridge);
		// The probe is a new object used only to receive the loaded "MikuPos", so its position
		// equals exactly what the bridge saved.
		GameObject probe = Obj("probe");
		Load.LoadPos("MikuPos", probe);
		Assert.Equal(At(bridge), At(probe));
	}

	[Fact]
	public void Rail39GivesAchievement7AndTheRailGoes()
	{
		GameObject miku = Miku();
		AudioSource ruta = Comp<AudioSource>("Ruta39");
		Obj("Riel39");
		Lvl03Achi39 achi = Trigger("TRiel39", typeof(Lvl03Achi39)).GetComponent<Lvl03Achi39>();
		// The texture's name is the only way the test tells which window was drawn in
		// Player.Drawn.
		achi.ach7Tex = new Texture { name = "ach7" };
		Player.Frame();

		Enter(miku, achi.gameObject);
		Assert.Equal(1f, Load.LoadFloat("ach7"));
		Assert.True(ruta.isPlaying);
		Assert.Null(GameObject.Find("Riel39"));
		// Unity's overloaded == returns true for a destroyed component, while the C# reference is
		// still set. Assert.Null would therefore fail here.
		Assert.True(achi == null);
		Assert.Equal("ach7", Assert.Single(Player.Drawn).name);
	}

	// ---- Train

	[Fact]
	public void TrainRideTurnsChibiAndGivesControlBackOnArrivalThenTheCheckpointSaves()
	{
		GameObject miku = Miku();
		Lvl03SwithTren sw = Trigger("TPisoTrain", typeof(Lvl03SwithTren)).GetComponent<Lvl03SwithTren>();
		sw.camtren1 = Comp<Camera>("camtren1");
		sw.camtren2 = Comp<Camera>("camtren2");
		sw.camtren2.enabled = false;
		Lvl03MueveTren tren = Comp<Lvl03MueveTren>("Train");
		tren.camtren1 = sw.camtren1;
		tren.camtren2 = sw.camtren2;
		// The switch object is handed to the train as trigtrain, so the train script can report
		// its arrival back to the switch (swtrain goes from 1 to 2).
		tren.trigtrain = sw.gameObject;
		tren.transform.position = new Vector3(-250, 0, 0);
		AudioSource music = Comp<AudioSource>("MainCamera");
		music.Play();
		Comp<AudioSource>("Enviroment").Play();
		Canvas stick = Comp<Canvas>("MobileSingleStickControlRig"), touch = Comp<Canvas>("DualTouchMobileControls");
		// This canvas and the G02Flowers particles are never asserted on. They are created so that
		// lookups by name in the train scripts find them.
		Comp<Canvas>("DualTouchMobileControls2");
		Lvl03RotaChibiTrain2 chibi = Comp<Lvl03RotaChibiTrain2>("Chibi");
		chibi.enabled = false;
		ParticleSystem flies = Comp<ParticleSystem>("Fireflies"), smoke = Comp<ParticleSystem>("TrainSmoke");
		AudioSource trainSound = Comp<AudioSource>("AudioTrain02");
		Comp<ParticleSystem>("G02Flowers");
		Lvl03CheckPoint check = Trigger("CheckPoint", typeof(Lvl03CheckPoint)).GetComponent<Lvl03CheckPoint>();
		check.Check = Obj("Check", typeof(AudioSource));
		check.MCam = Obj("MCam");
		// The checkpoint sits under "CheckPoints", and that parent is expected to be gone 3.1 s
		// after the checkpoint is entered.
		check.transform.parent = Obj("CheckPoints").transform;
		Player.Frame();

		// Entering the floor trigger starts the ride with swtrain 1. The cameras swap, mobile
		// controls and music stop, and the chibi rotation, fireflies, train sound and smoke start.
		Enter(miku, sw.gameObject);
		Assert.Equal(1, sw.swtrain);
		Assert.True(sw.camtren2.enabled && !sw.camtren1.enabled);
		Assert.False(stick.enabled || touch.enabled || music.isPlaying);
		Assert.True(chibi.enabled && flies.isPlaying && trainSound.isPlaying && smoke.isPlaying);

		// By 1.5 s the train has arrived and swtrain is 2. Every ride change is reversed, except
		// that the chibi keeps its last rotation.
		Player.Run(1.5f);
		Assert.Equal(2, sw.swtrain);
		Assert.True(sw.camtren1.enabled && !sw.camtren2.enabled);
		Assert.True(stick.enabled && touch.enabled && music.isPlaying);
		Assert.False(chibi.enabled || flies.isPlaying);
		// rotation.y is the quaternion's y component, so any nonzero value means the chibi was
		// turned away from identity.
		Assert.NotEqual(0f, chibi.transform.rotation.y);

		Enter(miku, check.gameObject);
		Assert.Equal(8f, Load.LoadFloat("PosiCheck"));
		Assert.False(trainSound.isPlaying || smoke.isPlaying);
		Player.Run(3.1f);
		Assert.Null(GameObject.Find("CheckPoints"));
		Assert.Empty(Player.Errors);
	}

	// ---- Exit and music sheets

	static GameObject ExitTrain()
	{
		GameObject exit = Trigger("TPisoTrain2", typeof(Lvl03SwithTren));
		// The exit collider starts disabled. The tests below show it only opens once the three
		// level 3 sheet flags are saved.
		exit.GetComponent<BoxCollider>().enabled = false;
		exit.GetComponent<Lvl03SwithTren>().Textura01 = new Texture { name = "load4" };
		Comp<AudioSource>("BackMenu");
		Obj("MobileSingleStickControlRig", typeof(Canvas));
		Obj("DualTouchMobileControls", typeof(Canvas));
		Comp<MeshRenderer>("LoadImg2");
		// The loading camera starts off. A successful exit turns it on and puts Textura01 on
		// LoadImg2.
		Comp<Camera>("CameraImg2").enabled = false;
		return exit;
	}

	[Fact]
	public void ExitTrainSendsThePlayerToLevel04WithTheThreeSheetsSaved()
	{
		// All three sheet flags are saved before the first frame, so the exit is usable from the
		// start.
		Save.SaveFloat("PartiCheck07", 1f);
		Save.SaveFloat("PartiCheck08", 1f);
		Save.SaveFloat("PartiCheck09", 1f);
		GameObject miku = Miku();
		GameObject exit = ExitTrain();
		MeshRenderer img = GameObject.Find("LoadImg2").GetComponent<MeshRenderer>();
		Camera imgCam = GameObject.Find("CameraImg2").GetComponent<Camera>();
		Player.Frame();

		Enter(miku, exit);
		// Player.Scene holds the scene whose load was requested, or null if none was.
		Assert.Equal("Level04", Player.Scene);
		Assert.Equal(4f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("load4", img.material.mainTexture.name);
		Assert.True(imgCam.enabled);
	}

	[Fact]
	public void SheetsSaveTheirGamesAndTheThirdOpensTheExit()
	{
		// The count starts at 6, so taking sheets 7, 8 and 9 brings it to 9.
		Save.SaveInt("Saveparti", 6);
		TexturasSheets tex = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		tex.Par7Tex = new Texture { name = "par7" };
		tex.Par8Tex = new Texture { name = "par8" };
		tex.Par9Tex = new Texture { name = "par9" };
		GameObject miku = Miku();
		BoxCollider exit = Obj("TPisoTrain2", typeof(BoxCollider)).GetComponent<BoxCollider>();
		exit.enabled = false;
		GameObject s7 = Trigger("Partitura07", typeof(Partitura07), typeof(AudioSource));
		GameObject s8 = Trigger("Partitura08", typeof(Partitura08), typeof(AudioSource));
		GameObject s9 = Trigger("Partitura09", typeof(Partitura09), typeof(AudioSource));
		Player.Frame();

		Enter(miku, s7);
		// The 3.1 s runs give each sheet's timed steps time to finish before the next sheet is
		// taken.
		Player.Run(3.1f);
		Enter(miku, s8);
		Player.Run(3.1f);
		// Sheet 7 marks game 3 done and sheet 8 marks game 1. Game 2 is marked only by sheet 9
		// below.
		Assert.Equal(1f, Load.LoadFloat("Lvl03Game03"));
		Assert.Equal(1f, Load.LoadFloat("Lvl03Game01"));
		Assert.False(exit.enabled);

		Enter(miku, s9);
		Assert.Equal(1f, Load.LoadFloat("Lvl03Game02"));
		Assert.Equal(9, Load.LoadInt("Saveparti"));
		Player.Run(3.1f);
		// Only after the third sheet and its delay does the exit collider turn on, and sheet 9's
		// object is destroyed.
		Assert.True(exit.enabled);
		Assert.Null(GameObject.Find("Partitura09"));
	}

	[Fact]
	public void ExitTrainLeadsNowhereBeforeTheSheetsAndOnToLevel04OnceTheLastIsTaken()
	{
		Save.SaveFloat("PartiCheck07", 1f);
		Save.SaveFloat("PartiCheck08", 1f);
		Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		GameObject miku = Miku();
		GameObject exit = ExitTrain();
		GameObject s9 = Trigger("Partitura09", typeof(Partitura09), typeof(AudioSource));
		Player.Frame();

		Enter(miku, exit);
		// With only sheets 7 and 8 saved, entering the exit requests no scene and leaves its
		// collider off.
		Assert.Null(Player.Scene);
		Assert.False(exit.GetComponent<BoxCollider>().enabled);

		Enter(miku, s9);
		Player.Run(3.1f);
		Enter(miku, exit);
		Assert.Equal("Level04", Player.Scene);
		Assert.Equal(4f, Load.LoadFloat("NxtLevel"));
	}

	// ---- Mini-game 1: the cannon over the song tiles

	static readonly string[] songs = { "Pac", "Moon", "Mel", "Cat" };

	static Lvl03G01UIControl Game1()
	{
		GameObject miku = Miku();
		// The walking control is added so the switch has something to disable in cannon mode and
		// re-enable on Menu.
		miku.AddComponent<ThirdPersonUserControl>();
		Comp<SkinnedMeshRenderer>("MikuBody");
		Comp<TouchMiku>("TMiku");
		Comp<Canvas>("DualTouchMobileControls");
		Comp<Canvas>("DualTouchMobileControls2").enabled = false;
		Lvl03G01TSwG01 sw = Trigger("TSwG01", typeof(Lvl03G01TSwG01)).GetComponent<Lvl03G01TSwG01>();
		sw.camg01 = Comp<Camera>("camg01");
		sw.camg02 = Comp<Camera>("camg02");
		sw.camg02.enabled = false;
		Lvl03G01ShooCanon canon = Comp<Lvl03G01ShooCanon>("canom");
		// The cannon and its pivot start disabled. Entering TSwG01 is what turns cannon mode on.
		canon.enabled = false;
		canon.launchb = Comp<AudioSource>("launch");
		canon.projectile = Comp<Rigidbody>("ball", typeof(SphereCollider));
		// The ball carries the "CanonBola" tag, which the tile scripts react to when it hits them.
		canon.projectile.gameObject.tag = "CanonBola";
		Lvl03G01RotaCanon rota = Comp<Lvl03G01RotaCanon>("PivotGun");
		rota.enabled = false;
		rota.BallCan = canon.gameObject;
		Comp<MeshRenderer>("G01Letras");
		Comp<TextMesh>("Lyrics");
		foreach (string song in songs)
			for (int i = 1; i <= 4; i++) Comp<MeshRenderer>("CB" + song + "0" + i);
		Lvl03G01UIControl ui = Comp<Lvl03G01UIControl>("UIControl");
		ui.camg01 = sw.camg01;
		ui.camg02 = sw.camg02;
		ui.G01MatStand = new Material { name = "stand" };
		ui.G01Complete = new Material { name = "complete" };
		Player.Frame();
		return ui;
	}

	[Fact]
	public void CannonModeFiresABallThatSoundsAndColoursASongTile()
	{
		Lvl03G01UIControl ui = Game1();
		GameObject ball = GameObject.Find("ball");
		GameObject tile = Trigger("BPac01", typeof(Lvl02SoundPiano), typeof(AudioSource));
		// The tile is placed 10 units above the ball and scaled up, and the test expects the fired
		// ball to reach it within the 0.1 s run that follows.
		tile.transform.position = ball.transform.position + new Vector3(0, 10, 0);
		tile.transform.localScale = new Vector3(5, 5, 5);

		Enter(GameObject.Find("miku"), GameObject.Find("TSwG01"));
		Assert.True(ui.camg02.enabled && !ui.camg01.enabled);
		Assert.True(GameObject.Find("DualTouchMobileControls2").GetComponent<Canvas>().enabled);
		Assert.False(GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled);
		Assert.False(GameObject.Find("miku").GetComponent<ThirdPersonUserControl>().enabled);

		string home = At(ball);
		Press("Jump");
		Assert.True(GameObject.Find("launch").GetComponent<AudioSource>().isPlaying);
		Player.Run(0.1f);
		Assert.True(tile.GetComponent<AudioSource>().isPlaying);
		Assert.NotEqual(Color.white, GameObject.Find("CBPac01").GetComponent<MeshRenderer>().material.color);
		Player.Run(5f);
		// After 5 s the ball is back at its starting spot, ready for another shot.
		Assert.Equal(home, At(ball));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void LeavingGame1UnsolvedClearsTheSongsAndSolvedShowsItComplete()
	{
		Lvl03G01UIControl ui = Game1();
		GameObject miku = GameObject.Find("miku"), sw = GameObject.Find("TSwG01");
		MeshRenderer pac = GameObject.Find("CBPac01").GetComponent<MeshRenderer>();
		TextMesh lyrics = GameObject.Find("Lyrics").GetComponent<TextMesh>();

		Enter(miku, sw);
		// Colour and lyrics are set by hand to stand in for progress, so Menu's reset can be
		// observed.
		pac.material.color = Color.yellow;
		lyrics.text = "la";
		// With Lvl03Game01 unsaved, Menu wipes the tiles to white and the lyrics to "" and shows
		// the "stand" letters. It also restores the walking camera and control and disables the
		// cannon.
		ui.Menu();
		Assert.Equal(Color.white, pac.material.color);
		Assert.Equal("", lyrics.text);
		Assert.Equal("stand", GameObject.Find("G01Letras").GetComponent<MeshRenderer>().material.name);
		Assert.True(ui.camg01.enabled && !ui.camg02.enabled);
		Assert.True(miku.GetComponent<ThirdPersonUserControl>().enabled);
		Assert.False(GameObject.Find("canom").GetComponent<Lvl03G01ShooCanon>().enabled);

		// With game 1 saved, Menu shows the "complete" letters and leaves the tiles and lyrics as
		// they were.
		Save.SaveFloat("Lvl03Game01", 1f);
		Leave(miku);
		Enter(miku, sw);
		pac.material.color = Color.yellow;
		lyrics.text = "la";
		ui.Menu();
		Assert.Equal("complete", GameObject.Find("G01Letras").GetComponent<MeshRenderer>().material.name);
		Assert.Equal(Color.yellow, pac.material.color);
		Assert.Equal("la", lyrics.text);
	}

	// ---- Mini-game 2: bounce to the juice

	[Fact]
	public void BouncingTheCylinderToTheJuiceFinishesGame2()
	{
		GameObject miku = Miku();
		Lvl03G02Hit hit = Trigger("THit", typeof(Lvl03G02Hit), typeof(AudioSource)).GetComponent<Lvl03G02Hit>();
		hit.GHit = Obj("Game02Cylinder001", typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(Lvl03G02ControlHit));
		hit.MStop = new Material { name = "stop" };
		hit.MReady = new Material { name = "ready" };
		hit.MJump = new Material { name = "jump" };
		hit.MComplete = new Material { name = "complete" };
		MeshRenderer sign = Comp<MeshRenderer>("G02Sign");
		Comp<AudioSource>("CaptionG01");
		colisionjuice juice = Trigger("Juice", typeof(colisionjuice)).GetComponent<colisionjuice>();
		// The juice trigger is 3 units above the cylinder. The second entry launches the cylinder
		// into it within 1 s.
		juice.transform.position = hit.GHit.transform.position + new Vector3(0, 3, 0);
		ParticleSystem flowers = Comp<ParticleSystem>("G02Flowers2");
		Obj("CubeG02");
		Player.Frame();

		// The first entry arms the game: the sign reads "ready" and turns to "jump" after 3 s.
		Enter(miku, hit.gameObject);
		Assert.Equal("ready", sign.material.name);
		Player.Run(3.1f);
		Assert.Equal("jump", sign.material.name);

		Leave(miku);
		Enter(miku, hit.gameObject);
		Assert.True(hit.GHit.GetComponent<AudioSource>().isPlaying);
		Assert.False(juice.juice);
		Player.Run(1f);
		Assert.True(juice.juice);

		Leave(miku);
		// The third entry, with the juice reached, finishes the game. The sign shows "complete",
		// and after 1.1 s the flowers play, CubeG02 is gone and the hit script is disabled.
		Enter(miku, hit.gameObject);
		Assert.Equal("complete", sign.material.name);
		Player.Run(1.1f);
		Assert.True(flowers.isPlaying);
		Assert.Null(GameObject.Find("CubeG02"));
		Assert.False(hit.enabled);
		Assert.Empty(Player.Errors);
	}

	// ---- Mini-game 3: the cannon against two barrels

	[Fact]
	public void TwoBarrelsHitFinishGame3AndGiveControlBack()
	{
		GameObject miku = Miku();
		miku.AddComponent<ThirdPersonUserControl>();
		Comp<TouchMiku>("TMiku");
		Canvas touch = Comp<Canvas>("DualTouchMobileControls");
		Comp<Canvas>("DualTouchMobileControls3").enabled = false;
		Camera cam1 = Comp<Camera>("camg0301"), cam2 = Comp<Camera>("camg0302"), cam3 = Comp<Camera>("camg0303");
		Lvl03G03TSwG03 sw = Trigger("TSwG03", typeof(Lvl03G03TSwG03)).GetComponent<Lvl03G03TSwG03>();
		sw.camg0301 = cam1; sw.camg0302 = cam2; sw.camg0303 = cam3;
		Comp<AudioSource>("CaptionG01");
		Comp<MeshRenderer>("G03Letras");
		Lvl03G03ShooCanon canon = Comp<Lvl03G03ShooCanon>("CanonBala");
		canon.enabled = false;
		canon.launchb = Comp<AudioSource>("launch");
		canon.projectile = Comp<Rigidbody>("ball", typeof(SphereCollider));
		canon.projectile.gameObject.tag = "CanonBola";
		// The ball is given a fixed start spot, and each barrel is later moved to inLine, 10 units
		// above it, to be hit.
		canon.projectile.transform.position = new Vector3(-189.3313f, -1.968245f, 171.1816f);
		canon.WallBall = Obj("WallBall", typeof(BoxCollider));
		Lvl03G03RotaCanon rota = Comp<Lvl03G03RotaCanon>("CanonLine003");
		rota.enabled = false;
		rota.BallCan = canon.gameObject;
		Comp<Text>("Subtitulos3");
		foreach (string n in new[] { "SetGame03", "Target01", "Target02" }) Comp<AudioSource>(n);
		ParticleSystem bang1 = Comp<ParticleSystem>("BigBang01"), bang2 = Comp<ParticleSystem>("BigBang02");
		Obj("CubeG03");
		Obj("CubeG03G");
		MeshRenderer done = Comp<MeshRenderer>("G03Complete01");
		done.enabled = false;
		Comp<MeshRenderer>("G03Complete02").enabled = false;
		GameObject[] barrels = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			barrels[i] = Trigger("BarrelG03T0" + (i + 1), typeof(Lvl03G03HitBarrel));
			barrels[i].transform.localScale = new Vector3(5, 5, 5);
			Lvl03G03HitBarrel b = barrels[i].GetComponent<Lvl03G03HitBarrel>();
			b.camg0301 = cam1; b.camg0302 = cam2; b.camg0303 = cam3;
		}
		Vector3 inLine = canon.projectile.transform.position + new Vector3(0, 10, 0);
		Lvl03G03UIControl ui = Comp<Lvl03G03UIControl>("UIG03");
		ui.camg0301 = cam1; ui.camg0302 = cam2; ui.camg0303 = cam3;
		Player.Frame();

		Enter(miku, sw.gameObject);
		Assert.True(cam2.enabled && !cam1.enabled && !touch.enabled);
		// The 5.1 s waits let cannon mode finish its timed setup before any shot.
		Player.Run(5.1f);
		// Leaving by the menu with a ball in the air stays in walking mode when the ball comes back.
		Press("Jump");
		ui.Menu();
		Player.Run(5.1f);
		Assert.True(cam1.enabled && !cam2.enabled && touch.enabled);
		Assert.False(GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled);
		Leave(miku);
		Enter(miku, sw.gameObject);
		Player.Run(5.1f);
		barrels[0].transform.position = inLine;
		Press("Jump");
		Player.Run(0.1f);
		// Hitting the first barrel sets swtarget to 1 and plays its blast. After 5 s that barrel's
		// object is destroyed.
		Assert.Equal(1f, canon.swtarget);
		Assert.True(bang1.isPlaying);

		Player.Run(5f);
		Assert.Null(GameObject.Find("BarrelG03T01"));
		barrels[1].transform.position = inLine;
		Press("Jump");
		Player.Run(0.1f);
		Assert.True(bang2.isPlaying);
		// The second hit ends the game. The completion sign shows, walking camera and controls
		// return, and the game's blocking cube and switch are destroyed.
		Assert.True(done.enabled && touch.enabled && cam1.enabled && !cam2.enabled);
		Assert.Null(GameObject.Find("CubeG03"));
		Assert.Null(GameObject.Find("TSwG03"));
		Assert.True(miku.GetComponent<ThirdPersonUserControl>().enabled);
		Assert.Empty(Player.Errors);
	}
}
