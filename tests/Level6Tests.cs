/*
 * Checks the level 6 scripts by playing them on the Player stub. Each test builds the objects a
 * scene would hold, under the names the scripts look up, and fills the fields the inspector would
 * set. It then drives the game with Player.Frame, Player.Run, clicks and trigger entries. Finally
 * it asserts on sounds, animator flags, positions, saved values and drawn textures. Time moves by
 * Player.Step, 0.02 seconds a frame. Run takes half a step off its end, so Run(1.1f) plays exactly
 * 55 frames even with float drift. Player.Clear leaves PlayerPrefs alone, so a test can replay a
 * level with what it stored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;
using Xunit;

public class Level6Tests : GameTest
{
	/// <summary>The sixteen puzzle cubes and "CubeFig"; each script gets vars and all the cubes, as in the inspector.</summary>
	static Lvl06PuzzleImgVar Puzzle()
	{
		Lvl06PuzzleImgVar vars = Comp<Lvl06PuzzleImgVar>("CubeFig");
		vars.Par0Tex = new Material { name = "back" };
		vars.Par1Tex = new Material { name = "p1" };
		vars.Par2Tex = new Material { name = "p2" };
		// Tiburon and CubePartiTibu are built here because the matching-pair test reaches them by
		// name: it expects CubePartiTibu's sound to play, and it later takes the shark cage from
		// Tiburon.
		Obj("Tiburon", typeof(AudioSource), typeof(Lvl06MoveTibu));
		Comp<AudioSource>("CubePartiTibu");
		// Slot 0 stays null so that cube i sits at index i and matches the field with the same
		// two-digit number; for example, 7 gives the object "CubeFig07" and the field CFig07.
		GameObject[] cubes = new GameObject[17];
		for (int i = 1; i <= 16; i++) cubes[i] = Obj("CubeFig" + i.ToString("00"), typeof(MeshRenderer), typeof(BoxCollider), typeof(Lvl06TouchCubesPuzzle));
		for (int i = 1; i <= 16; i++)
		{
			Lvl06TouchCubesPuzzle p = cubes[i].GetComponent<Lvl06TouchCubesPuzzle>();
			p.vars = vars.gameObject;
			// Every script gets all sixteen CFig fields by reflection; GetField gives null for a
			// name the class lacks, so a renamed field fails here with a NullReferenceException.
			for (int j = 1; j <= 16; j++) typeof(Lvl06TouchCubesPuzzle).GetField("CFig" + j.ToString("00")).SetValue(p, cubes[j]);
		}
		return vars;
	}

	[Fact]
	public void StartSavesTheSpotGreetsAndALaterStartRestoresIt()
	{
		GameObject miku = Miku();
		Animator anim = miku.GetComponent<Animator>();
		Text subs = Comp<Text>("Subtitulos");
		Lvl06MikuStart start = Comp<Lvl06MikuStart>("Start");
		start.MikuPos = miku;
		start.ready = Comp<AudioSource>("ready");
		// One frame runs Start on the script, which is where the spot, the greeting, the sound and
		// the subtitle are expected to be set.
		Player.Frame();

		Assert.Equal(11f, Load.LoadFloat("PosiCheck"));
		Assert.True(anim.GetBool("Saludar"));
		Assert.True(start.ready.isPlaying);
		Assert.Equal("Go!!!", subs.text);
		// Run(2.1f) plays 105 frames, after which the greeting flag and the subtitle must be
		// cleared.
		Player.Run(2.1f);
		Assert.False(anim.GetBool("Saludar"));
		Assert.Equal("", subs.text);

		Vector3 saved = miku.transform.position;
		miku.transform.position = new Vector3(0, 5, 0);
		// A second start object stands for entering the level again: it must read the saved spot
		// and move Miku back from (0, 5, 0).
		Lvl06MikuStart again = Comp<Lvl06MikuStart>("Start2");
		again.MikuPos = miku;
		again.ready = start.ready;
		Player.Frame();
		// The positions are compared in their printed form with two decimals, so 1.2312 and 1.2334
		// both give 1.23 and count as equal.
		Assert.Equal(saved.ToString(), miku.transform.position.ToString());
	}

	[Fact]
	public void JuiceHintThenAClickGivesThePowerToPushCubesAndRocksForTheRestOfTheLevel()
	{
		GameObject miku = Miku();
		Lvl06SGetPower juice = Trigger("Juice", typeof(MeshRenderer), typeof(AudioSource), typeof(rotajuice), typeof(Lvl06SGetPower)).GetComponent<Lvl06SGetPower>();
		juice.Mensaje = new Texture { name = "hint" };
		juice.anim = miku.GetComponent<Animator>();
		AudioSource powerUps = Comp<AudioSource>("PowerUps");
		ParticleSystem power = Comp<ParticleSystem>("Power");
		Obj("JuiceEfect");
		Lvl06TouchCubes cube = Comp<Lvl06TouchCubes>("Cube7", typeof(BoxCollider), typeof(Rigidbody));
		cube.GPower1 = juice.gameObject;
		Lvl06TouchRocks rock = Comp<Lvl06TouchRocks>("Rock03", typeof(BoxCollider), typeof(Rigidbody));
		rock.GPower2 = juice.gameObject;

		// The power-up sound must start on entry, but the hint only shows after the next Frame,
		// because Drawn is emptied each frame just before OnGUI runs.
		Enter(miku, juice.gameObject);
		Assert.True(powerUps.isPlaying);
		Player.Frame();
		Assert.Equal("hint", Assert.Single(Player.Drawn).name);
		// A nonzero y in the rotation shows that the juice has started to spin.
		Assert.NotEqual(0f, juice.transform.rotation.y);

		// Miku is moved far above before the clicks; a click on the cube before the juice is taken
		// must leave its velocity at zero.
		miku.transform.position = new Vector3(0, 50, 0);
		Click(cube.gameObject);
		Assert.Equal(0f, cube.GetComponent<Rigidbody>().velocity.z);
		Click(juice.gameObject);
		Assert.True(juice.swpw);
		Assert.True(power.isPlaying);
		Assert.False(juice.GetComponent<MeshRenderer>().enabled);
		Assert.Null(GameObject.Find("JuiceEfect"));
		// The rotation is taken right after the juice is clicked and must be unchanged after the
		// next two clicks.
		Quaternion turned = juice.transform.rotation;
		Click(cube.gameObject);
		Click(rock.gameObject);
		Assert.Equal(turned, juice.transform.rotation);
		Assert.True(cube.GetComponent<Rigidbody>().velocity.z > 0);
		Assert.True(rock.GetComponent<Rigidbody>().velocity.z > 0);

		// Ten seconds later a click must still add speed, so the power does not wear off with
		// time.
		Player.Run(10f);
		float cubeSpeed = cube.GetComponent<Rigidbody>().velocity.z, rockSpeed = rock.GetComponent<Rigidbody>().velocity.z;
		Click(cube.gameObject);
		Click(rock.gameObject);
		Assert.True(cube.GetComponent<Rigidbody>().velocity.z > cubeSpeed);
		Assert.True(rock.GetComponent<Rigidbody>().velocity.z > rockSpeed);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void SquidSwitchOpensTheCageAndPlacesSheet16()
	{
		GameObject miku = Miku();
		GameObject sw = Trigger("SquidTrig01", typeof(Lvl06SwithSquid));
		sw.GetComponent<Lvl06SwithSquid>().anim = miku.GetComponent<Animator>();
		Lvl06MoveSquid cage = Comp<Lvl06MoveSquid>("Squid");
		cage.squid = Obj("SquidFree", typeof(Lvl06SquidFree));
		cage.squidt1 = Obj("SquidT1", typeof(MeshRenderer));
		cage.squidt2 = Obj("SquidT2", typeof(MeshRenderer));
		ParticleSystem dust = Comp<ParticleSystem>("DustPuff1");
		GameObject sheet = Obj("Partitura16", typeof(SphereCollider));
		// The sheet position asserted below is the one the scripts give for this cage start after
		// 4.5 seconds (225 frames); it is compared printed, so 163.3771 reads as 163.38.
		cage.transform.position = new Vector3(184f, 0, 0);

		Enter(miku, sw);
		Assert.True(miku.GetComponent<Animator>().GetBool("GoSquid"));
		Player.Run(4.5f);
		Assert.True(dust.isPlaying);
		Assert.False(cage.squidt1.GetComponent<MeshRenderer>().enabled);
		Assert.Equal(new Vector3(163.3771f, 1.833354f, -74.57095f).ToString(), sheet.transform.position.ToString());
		Assert.True(sheet.GetComponent<SphereCollider>().isTrigger);
		Assert.False(cage.enabled);
	}

	[Fact]
	public void MatchingPairGoesAndTheSharkSwitchPlacesSheet17()
	{
		GameObject miku = Miku();
		Lvl06PuzzleImgVar vars = Puzzle();
		// CubeFig01 and CubeFig14 form a matching pair, which the CubePartiTibu sound that follows
		// confirms.
		Click(GameObject.Find("CubeFig01"));
		Click(GameObject.Find("CubeFig14"));
		Assert.True(GameObject.Find("CubePartiTibu").GetComponent<AudioSource>().isPlaying);
		// A fresh pick, then a tap on a matched cube that is still going, lets go after a second.
		Click(GameObject.Find("CubeFig02"));
		Click(GameObject.Find("CubeFig01"));
		// After 1.1 seconds both matched cubes must be gone and the count back at 0.
		Player.Run(1.1f);
		Assert.Null(GameObject.Find("CubeFig01"));
		Assert.Null(GameObject.Find("CubeFig14"));
		Assert.Equal(0f, vars.count);

		// The shark switch is built only now, and its cage is the Tiburon object that Puzzle made.
		GameObject sw = Trigger("TibuTrig01", typeof(Lvl06SwithTibu));
		sw.GetComponent<Lvl06SwithTibu>().anim = miku.GetComponent<Animator>();
		Lvl06MoveTibu cage = GameObject.Find("Tiburon").GetComponent<Lvl06MoveTibu>();
		cage.tibu = Obj("TibuFree", typeof(Lvl06TibuFree));
		cage.tibut1 = Obj("TibuT1", typeof(MeshRenderer));
		cage.tibut2 = Obj("TibuT2", typeof(MeshRenderer));
		Comp<ParticleSystem>("DustPuff2");
		GameObject sheet = Obj("Partitura17", typeof(SphereCollider));
		// As with the squid, the expected sheet position belongs to this cage start and is
		// compared to two decimals.
		cage.transform.position = new Vector3(-113.8f, 0, 0);
		Enter(miku, sw);
		Player.Run(4.5f);
		Assert.Equal(new Vector3(-97.63155f, 1.833354f, -73.61096f).ToString(), sheet.transform.position.ToString());
		Assert.True(sheet.GetComponent<SphereCollider>().isTrigger);
	}

	[Fact]
	public void CalfRisesTheFatherComesFreeWillyIsSavedAndAReloadRebuildsIt()
	{
		GameObject miku = Miku();
		Text subs = Comp<Text>("Subtitulos");
		Lvl06WhaleFree trig = Trigger("WhaleSonTrig", typeof(AudioSource), typeof(Lvl06WhaleFree)).GetComponent<Lvl06WhaleFree>();
		Lvl06MoveWhaleSon calf = Comp<Lvl06MoveWhaleSon>("Killer_whale1", typeof(BoxCollider), typeof(AudioSource));
		calf.whaleson = trig.gameObject;
		calf.whalefather = Obj("WhaleFather", typeof(SkinnedMeshRenderer));
		calf.whalefather.GetComponent<SkinnedMeshRenderer>().enabled = false;
		calf.free = Comp<AudioSource>("free");
		calf.camfear = Comp<AudioSource>("camfear");
		calf.camfear.Play();
		calf.transform.position = new Vector3(calf.transform.position.x, -14.1f, 0);
		Lvl06MoveWhale02 father = Comp<Lvl06MoveWhale02>("Killer_whale4", typeof(AudioSource));
		father.enabled = false;
		father.anim = miku.GetComponent<Animator>();
		father.ready = Comp<AudioSource>("ready");
		father.bgm = Comp<AudioSource>("bgm");
		father.bgm.Play();
		father.transform.position = new Vector3(0.9f, 0, 0);
		// A first frame runs Start on the calf before the trigger is entered; the father is
		// disabled, so Player.Frame sends it nothing yet.
		Player.Frame();

		Enter(miku, trig.gameObject);
		// Run(0.1f) plays 5 frames, which must be enough for the calf to rise above -14.
		Player.Run(0.1f);
		Assert.True(calf.transform.position.y > -14f);
		Assert.StartsWith("Music: Named After You", subs.text);
		Assert.True(calf.whalefather.GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.True(miku.GetComponent<Animator>().GetBool("Saludar"));
		Assert.Equal(1f, Load.LoadFloat("FreeWilly"));

		// Clear empties the world but keeps PlayerPrefs, so the fresh objects below start with
		// FreeWilly still saved, as on a reload of the level.
		Player.Clear();
		calf = Comp<Lvl06MoveWhaleSon>("Killer_whale1");
		calf.whaleson = Obj("WhaleSonTrig", typeof(Lvl06WhaleFree));
		calf.whaleson2 = Obj("WhaleSon2", typeof(SkinnedMeshRenderer));
		calf.whaleson2.GetComponent<SkinnedMeshRenderer>().enabled = false;
		Comp<AudioSource>("MainCamera").Play();
		BoxCollider tmiku = Comp<BoxCollider>("TMiku");
		tmiku.enabled = false;
		AudioSource bgm = Comp<AudioSource>("Escenario3");
		for (int i = 1; i <= 4; i++) Comp<BoxCollider>("WPlane (" + i + ")").enabled = false;
		Obj("Killer_whale4");
		// This single frame must rebuild the freed state: WhaleSon2 shown, the colliders back on,
		// the Escenario3 music playing, and both whale objects removed.
		Player.Frame();
		Assert.True(calf.whaleson2.GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.True(tmiku.enabled);
		Assert.True(bgm.isPlaying);
		Assert.True(GameObject.Find("WPlane (4)").GetComponent<BoxCollider>().enabled);
		Assert.Null(GameObject.Find("Killer_whale1"));
		Assert.Null(GameObject.Find("Killer_whale4"));
	}

	[Fact]
	public void WhaleBridgeRisesTheExitPlaysItsSongAndTheCheckpointLoadsLevel07()
	{
		GameObject miku = Miku();
		Lvl06SwithWhale sw = Trigger("WhaleTrig", typeof(AudioSource), typeof(Lvl06SwithWhale)).GetComponent<Lvl06SwithWhale>();
		sw.anim = miku.GetComponent<Animator>();
		sw.whaleson2 = Obj("WhaleSon2", typeof(SkinnedMeshRenderer));
		sw.wha = Obj("Wha", typeof(SkinnedMeshRenderer));
		sw.wha.GetComponent<SkinnedMeshRenderer>().enabled = false;
		for (int i = 1; i <= 4; i++) Comp<BoxCollider>("WPlane (" + i + ")").enabled = false;
		Lvl06MoveWhale whale = Comp<Lvl06MoveWhale>("Killer_whale2", typeof(AudioSource));
		whale.enabled = false;
		whale.buble = Obj("Buble", typeof(ParticleSystem));
		whale.transform.position = new Vector3(whale.transform.position.x, -2.6f, 0);
		GameObject exit = Trigger("Exit", typeof(Lvl06Exit));
		exit.GetComponent<Lvl06Exit>().trig = sw.gameObject;
		AudioSource song = Comp<AudioSource>("Puente01");
		AudioSource bgm = Comp<AudioSource>("Escenario3");
		bgm.Play();
		Text subs = Comp<Text>("Subtitulos");
		Lvl06CheckPoint check = Trigger("CheckPoint", typeof(Lvl06CheckPoint)).GetComponent<Lvl06CheckPoint>();
		check.Textura01 = new Texture { name = "load7" };
		Comp<AudioSource>("BackMenu");
		Obj("MobileSingleStickControlRig");
		Obj("DualTouchMobileControls");
		MeshRenderer img = Comp<MeshRenderer>("LoadImg2");
		Camera cam = Comp<Camera>("CameraImg2");
		cam.enabled = false;

		// WPlane (1) must be on right after the entry; the whale effects are checked after 4.1
		// seconds.
		Enter(miku, sw.gameObject);
		Assert.True(GameObject.Find("WPlane (1)").GetComponent<BoxCollider>().enabled);
		Player.Run(4.1f);
		Assert.True(sw.wha.GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.True(whale.GetComponent<AudioSource>().isPlaying);
		Assert.False(whale.enabled);

		// The exit swaps the Escenario3 music for the bridge song and sets its subtitle.
		Enter(miku, exit);
		Assert.True(song.isPlaying);
		Assert.False(bgm.isPlaying);
		Assert.StartsWith("Music: Deep Sea Girl", subs.text);

		// Player.Scene only records the name passed to Application.LoadLevel; nothing is loaded.
		Enter(miku, check.gameObject);
		Assert.Equal(7f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("Level07", Player.Scene);
		Assert.Same(check.Textura01, img.material.mainTexture);
		Assert.True(cam.enabled);
	}

	[Fact]
	public void FishGivesAch11WithItsWindowAndGoes()
	{
		Lvl06GetFish fish = Trigger("FishAchiv", typeof(Lvl06GetFish)).GetComponent<Lvl06GetFish>();
		fish.audiochi = Comp<AudioSource>("achi");
		fish.ach11Tex = new Texture { name = "ach11" };
		Obj("Cube1");
		// A first frame runs Start before the fish is entered.
		Player.Frame();

		Enter(Miku(), fish.gameObject);
		Assert.Equal(1f, Load.LoadFloat("ach11"));
		Assert.True(fish.audiochi.isPlaying);
		// One more frame lets OnGUI draw the achievement window.
		Player.Frame();
		Assert.Equal("ach11", Assert.Single(Player.Drawn).name);
		// After 3 seconds (150 frames) both FishAchiv and Cube1 must be destroyed, so Find gives
		// null for them.
		Player.Run(3f);
		Assert.Null(GameObject.Find("FishAchiv"));
		Assert.Null(GameObject.Find("Cube1"));
	}

	[Fact]
	public void LampClickPlaysTheNextClipAndPulsesTheLight()
	{
		Lvl06TouchMiku lamp = Comp<Lvl06TouchMiku>("MikuLamp", typeof(BoxCollider));
		lamp.Luz = Comp<Light>("Luz");
		lamp.Part01 = Comp<ParticleSystem>("Part01");
		lamp.Part02 = Comp<ParticleSystem>("Part02");
		AudioSource clip = Comp<AudioSource>("audio6");

		// The checks sit at 4.1 and 6.6 seconds of game time: first inside the light pulse, then
		// after it.
		Click(lamp.gameObject);
		Assert.True(clip.isPlaying);
		Player.Run(4.1f);
		Assert.Equal(30f, lamp.Luz.range);
		Assert.True(lamp.Part01.isPlaying);
		Player.Run(2.5f);
		Assert.Equal(10f, lamp.Luz.range);
		Assert.False(lamp.Part01.isPlaying);
	}

	[Fact]
	public void AmbienceScaresGreetsWadesTintsAndSwims()
	{
		GameObject miku = Miku();
		// A ThirdPersonCharacter is added so the water and light triggers have a walker whose
		// animSpeedMultiplier they can change.
		ThirdPersonCharacter walker = miku.AddComponent<ThirdPersonCharacter>();
		Animator anim = miku.GetComponent<Animator>();
		Lvl06MoveWhale01 whale = Comp<Lvl06MoveWhale01>("PassingWhale", typeof(AudioSource));
		whale.anim = anim;
		whale.ready = Comp<AudioSource>("whaleReady");
		whale.transform.position = new Vector3(30.1f, -50, 0);
		Obj("SwimmingFish", typeof(Lvl06MoveFish)).transform.position = new Vector3(0, -60, 8);
		AudioSource fishSound = Comp<AudioSource>("Fish");
		Lvl06MikuFear fear = Trigger("Fear", typeof(Lvl06MikuFear)).GetComponent<Lvl06MikuFear>();
		fear.anim = anim;
		fear.ready = Comp<AudioSource>("fearReady");
		GameObject hola = Trigger("Hola", typeof(AudioSource), typeof(Lvl06MikuHolaWhale));
		hola.GetComponent<Lvl06MikuHolaWhale>().anim = anim;
		Lvl06AguaWalk water = Trigger("Agua", typeof(AudioSource), typeof(Lvl06AguaWalk)).GetComponent<Lvl06AguaWalk>();
		water.animcatangry = Comp<Animator>("Cat");
		AudioSource cat = Comp<AudioSource>("Conejo");
		Material lit = new Material { name = "lit" };
		Comp<Lvl06Materiales>("Enviroment").PruebaCubo = lit;
		MeshRenderer cube = Comp<MeshRenderer>("LightCube");
		GameObject light = Trigger("LightTrig", typeof(Lvl06ControlObjectosLuz));
		// LightTrig is made a child of LightCube, whose renderer's material the assertion below
		// reads.
		light.transform.parent = cube.transform;

		// One frame runs every Start: the passing whale's sounds, the scared flag and the fish
		// sound must all begin there.
		Player.Frame();
		Assert.True(whale.GetComponent<AudioSource>().isPlaying);
		Assert.True(whale.ready.isPlaying);
		Assert.True(anim.GetBool("Kowai"));
		Assert.True(fishSound.isPlaying);
		Enter(miku, fear.gameObject);
		Assert.True(fear.ready.isPlaying);
		Enter(miku, hola);
		Assert.True(anim.GetBool("Saludar"));
		Assert.True(hola.GetComponent<AudioSource>().isPlaying);
		Enter(miku, water.gameObject);
		Assert.Equal(0.5f, walker.animSpeedMultiplier);
		Assert.True(water.animcatangry.GetBool("CatAngry"));
		Assert.True(cat.isPlaying);
		Enter(miku, light);
		Assert.Equal(1f, walker.animSpeedMultiplier);
		Assert.False(water.GetComponent<AudioSource>().isPlaying);
		Assert.Same(lit, cube.material);

		// After 15 seconds (750 frames) the passing whale must have been removed and Kowai be
		// false again.
		Player.Run(15f);
		Assert.Null(GameObject.Find("PassingWhale"));
		Assert.False(anim.GetBool("Kowai"));
	}

	[Fact]
	public void SheetsSixteenToEighteenShowInOrderAndEachPlacesTheBridge()
	{
		// Saveparti starts at 15, so the three sheets bring it to 18.
		Save.SaveInt("Saveparti", 15);
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par16Tex = new Texture { name = "par16" };
		sheets.Par17Tex = new Texture { name = "par17" };
		sheets.Par18Tex = new Texture { name = "par18" };
		GameObject bridge = Obj("Puente01");
		GameObject miku = Miku();
		GameObject[] parts = { Trigger("Partitura16", typeof(SphereCollider), typeof(Partitura16)), Trigger("Partitura17", typeof(SphereCollider), typeof(Partitura17)), Trigger("Partitura18", typeof(SphereCollider), typeof(Partitura18)) };
		string placed = new Vector3(8.4538f, 1.35f, 41.13f).ToString();
		Player.Frame();

		// Each sheet is entered in turn, with a second of game time after each.
		foreach (GameObject p in parts)
		{
			Enter(miku, p);
			Player.Run(1f);
		}
		Assert.Equal(18, Load.LoadInt("Saveparti"));
		// At this point only par16 is drawn, because the sheet windows show one after another.
		Assert.Equal("par16", Assert.Single(Player.Drawn).name);
		// Each pass moves the bridge to the origin and then plays 1.1 seconds; each later check
		// must find it back at (8.45, 1.35, 41.13).
		for (int i = 0; i < parts.Length; i++)
		{
			Assert.Equal(placed, bridge.transform.position.ToString());
			bridge.transform.position = new Vector3(0, 0, 0);
			Player.Run(1.1f);
		}
		Player.Run(9f);
		Assert.Equal("par18", Assert.Single(Player.Drawn).name);

		// The old objects are destroyed, so Find with their names now reaches the fresh sheets;
		// with Saveparti kept at 18, each must be gone after one frame.
		Player.Clear();
		foreach (System.Type t in new[] { typeof(Partitura16), typeof(Partitura17), typeof(Partitura18) }) Obj(t.Name, t);
		Player.Frame();
		foreach (GameObject p in parts) Assert.Null(GameObject.Find(p.name));
	}

	[Fact]
	public void MismatchedPairTurnsBackAfterASecond()
	{
		Lvl06PuzzleImgVar vars = Puzzle();
		MeshRenderer first = GameObject.Find("CubeFig01").GetComponent<MeshRenderer>();
		MeshRenderer second = GameObject.Find("CubeFig02").GetComponent<MeshRenderer>();

		// Cubes 01 and 02 don't match; Run(1.1f) covers the one-second wait before they turn back.
		Click(first.gameObject);
		Click(second.gameObject);
		Assert.Same(vars.Par2Tex, second.material);
		Assert.Equal(1f, vars.count);
		Player.Run(1.1f);
		Assert.Same(vars.Par0Tex, first.material);
		Assert.Same(vars.Par0Tex, second.material);
		Assert.Equal(0f, vars.count);
		Assert.Equal("", vars.cad);
	}

	[Fact]
	public void CalfSinksBackWhenHit()
	{
		GameObject miku = Miku();
		Lvl06WhaleFree free = Trigger("WhaleSonTrig", typeof(AudioSource), typeof(Lvl06WhaleFree)).GetComponent<Lvl06WhaleFree>();
		// Killer_whale4 exists with its script disabled, so it takes no part in the frames.
		Obj("Killer_whale4", typeof(Lvl06MoveWhale02)).GetComponent<Lvl06MoveWhale02>().enabled = false;
		Lvl06MoveWhaleSon calf = Comp<Lvl06MoveWhaleSon>("Killer_whale1");
		calf.whaleson = free.gameObject;
		calf.transform.position = new Vector3(calf.transform.position.x, -16f, 0);
		GameObject hitTrig = Trigger("WhaleSonTrig2", typeof(AudioSource), typeof(Lvl06WhaleFreeTrig));
		GameObject rock = Obj("Rock01", typeof(BoxCollider));
		// The rock is tagged "Hit", so its entry into WhaleSonTrig2 counts as a hit.
		rock.tag = "Hit";
		Player.Frame();

		Enter(miku, free.gameObject);
		// swwf at 1 marks the calf as rising; one frame later it must already be above -16.
		Assert.Equal(1f, free.swwf);
		Player.Frame();
		Assert.True(calf.transform.position.y > -16f);
		Enter(rock, hitTrig);
		Assert.True(hitTrig.GetComponent<AudioSource>().isPlaying);
		// Within one second swwf must be back at 0 and the calf must have sunk to -16.15 or lower,
		// below where it started.
		Player.Run(1f);
		Assert.Equal(0f, free.swwf);
		Assert.True(calf.transform.position.y <= -16.15f);
	}
}
