/*
 * Tests level 4 and level 5 scene scripts on objects created by name, using the same
 * frame-and-trigger harness as the level 3 tests. Mover builds two-point hoMove paths along z that
 * send a message at their end; several tests use them for races and for chained movements.
 * LoadingScreen and Miku5 create the objects that level exits and the level 5 start look up. Tests
 * check progress through saved values: PosiCheck steps from 8 to 9 to 10 across the starts, sheet
 * flags are named PartiCheckNN, the sheet count is Saveparti, and unlocks are Michiland and
 * CatPass. Tests also assert on drawn textures, subtitles, animator flags and requested scenes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class Level4And5Tests : GameTest
{
	/// <summary>A hoMove on a straight path of the given length along z, calling the message at its end.</summary>
	static hoMove Mover(string name, float length, string message, params Type[] more)
	{
		// The path runs from the object's current position to length units further along z.
		hoMove move = Obj(name, more).AddComponent<hoMove>();
		Vector3 at = move.transform.position;
		move.waypoints = new[] { at, at + new Vector3(0, 0, length) };
		// messages holds one entry per waypoint. The start point gets an empty entry, and the end
		// point gets the given message.
		move.messages = new[] { "", message };
		return move;
	}

	/// <summary>What a level exit touches on its way out; returns the loading image.</summary>
	static MeshRenderer LoadingScreen()
	{
		Comp<AudioSource>("BackMenu");
		Obj("MobileSingleStickControlRig");
		Obj("DualTouchMobileControls");
		Comp<Camera>("CameraImg2").enabled = false;
		// Only the loading image is returned, because the tests check which texture an exit puts
		// on it.
		return Comp<MeshRenderer>("LoadImg2");
	}

	/// <summary>Miku in level 5: her quest counters (Lvl05MikuStart), body and character.</summary>
	static Lvl05MikuStart Miku5()
	{
		GameObject miku = Miku();
		miku.AddComponent<Rigidbody>();
		miku.AddComponent<ThirdPersonCharacter>();
		Lvl05MikuStart start = miku.AddComponent<Lvl05MikuStart>();
		start.MikuPos = miku;
		start.Mcam2 = Obj("Mcam2");
		start.ready = Comp<AudioSource>("ready");
		Comp<Text>("Subtitulos");
		return start;
	}

	[Fact]
	public void Level4StartSavesItsOwnMarkGreetsAndPutsMikuBackOnReturn()
	{
		// The local builder lets the test build the level 4 start twice, once before and once
		// after Player.Clear.
		Lvl04MikuStart Level4()
		{
			Comp<Text>("Subtitulos");
			Lvl04MikuStart s = Comp<Lvl04MikuStart>("Start", typeof(AudioSource));
			s.MikuPos = Miku();
			s.ready = s.GetComponent<AudioSource>();
			return s;
		}
		// The level 3 checkpoint leaves PosiCheck at 8, and the level 4 start raises it to 9.
		Save.SaveFloat("PosiCheck", 8);
		GameObject miku = Level4().MikuPos;
		Vector3 spot = miku.transform.position;
		Player.Frame();
		Assert.Equal(9f, Load.LoadFloat("PosiCheck"));
		Assert.Equal("Go!!!", GameObject.Find("Subtitulos").GetComponent<Text>().text);
		Assert.True(miku.GetComponent<Animator>().GetBool("Saludar"));

		Player.Clear();
		miku = Level4().MikuPos;
		Player.Frame();
		// The rebuilt character must end up exactly at the spot saved on the first visit.
		Assert.Equal(spot, miku.transform.position);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void RabbitRaceIsLostOnAnotherRabbitAndTheThirdWinSavesAch8()
	{
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras");
		Animator anim = Miku().GetComponent<Animator>();
		Text subs = Comp<Text>("Subtitulos");
		AudioSource lostSound = Comp<AudioSource>("RaceRabbit");
		MeshRenderer lost = Comp<MeshRenderer>("PosteRace02"), won = Comp<MeshRenderer>("PosteRace03");
		Obj("PariCube01");
		Lvl04RaceRabbit race = Comp<Lvl04RaceRabbit>("Race");
		race.ready2 = Comp<AudioSource>("ready");
		race.anim2 = anim;
		// The sheets object holds Conejo, the rabbit the player bet on: it is 1 after clicking
		// rabbit 1 and back to 0 after the loss.
		race.varconejo = sheets.gameObject;
		// Rabbit 3 runs 1 unit and the others 20, so at any speed from 1 to 5 it comes first.
		GameObject[] cones = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Every cone's end message names its own arrival, LLegada01 to LLegada05.
			cones[i] = Mover("cone0" + (i + 1), i == 2 ? 1 : 20, "LLegada0" + (i + 1), typeof(Lvl04LlegadaRace)).gameObject;
			Obj("rabbitrun0" + (i + 1), typeof(BoxCollider), typeof(AudioSource));
			Obj("rabbitrun0" + (i + 1) + "Cube", typeof(MeshRenderer));
		}
		race.cone01 = cones[0]; race.cone02 = cones[1]; race.cone03 = cones[2]; race.cone04 = cones[3]; race.cone05 = cones[4];
		foreach (GameObject c in cones)
		{
			Lvl04LlegadaRace end = c.GetComponent<Lvl04LlegadaRace>();
			end.ready3 = race.ready2;
			end.anim3 = anim;
			end.varconejo2 = sheets.gameObject;
			end.ach8Tex = new Texture { name = "ach8" };
			end.cone01 = cones[0]; end.cone02 = cones[1]; end.cone03 = cones[2]; end.cone04 = cones[3]; end.cone05 = cones[4];
		}
		Player.Frame();

		Click(GameObject.Find("rabbitrun01"));
		Assert.Equal(1f, sheets.Conejo);
		Assert.Equal("Go!!!", subs.text);
		foreach (GameObject c in cones) Assert.InRange(c.GetComponent<hoMove>().speed, 1f, 5f);
		// Worked numbers: at the slowest speed of 1, rabbit 3 finishes its 1 unit in 1 s. At the
		// fastest speed of 5, the others need 20 / 5 = 4 s. A 1.2 s run therefore always falls
		// after rabbit 3 arrives and before any other does.
		Player.Run(1.2f);
		Assert.True(anim.GetBool("Lost"));
		Assert.True(lostSound.isPlaying);
		Assert.True(lost.enabled);
		Assert.Equal(0f, sheets.Conejo);
		// The 3 s wait lets the loss sequence finish before the next race.
		Player.Run(3f);

		Click(GameObject.Find("rabbitrun03"));
		Player.Run(1.2f);
		Assert.Equal("Perfect!!!", subs.text);
		Assert.True(won.enabled);
		Assert.Null(GameObject.Find("PariCube01"));
		// After a race, every cone is back at its first waypoint, ready to run again.
		foreach (GameObject c in cones) Assert.Equal(c.GetComponent<hoMove>().waypoints[0], c.transform.position);
		Click(GameObject.Find("rabbitrun03"));
		Player.Run(1.2f);
		// One win isn't enough: ach8 stays 0 after the second win and becomes 1 on the third, with
		// its window drawn once.
		Assert.Equal(0f, Load.LoadFloat("ach8"));
		Click(GameObject.Find("rabbitrun03"));
		Player.Run(1.2f);
		Assert.Equal(1f, Load.LoadFloat("ach8"));
		Assert.Equal("ach8", Assert.Single(Player.Drawn).name);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ScopeRingsTuneTheRadarRevealUncoversSheet12AndBack2Leaves()
	{
		GameObject miku = Miku();
		ThirdPersonUserControl walk = miku.AddComponent<ThirdPersonUserControl>();
		miku.AddComponent<ThirdPersonCharacter>();
		Comp<TexturasSheets>("Partituras");
		Lvl04ScopeTrig trig = Trigger("TrigScope", typeof(Lvl04ScopeTrig)).GetComponent<Lvl04ScopeTrig>();
		trig.cam1 = Comp<Camera>("cam1");
		trig.cam2 = Comp<Camera>("cam2");
		trig.cam2.enabled = false;
		GameObject scope = Obj("Scope", typeof(Lvl04MueveScope), typeof(MeshRenderer), typeof(BoxCollider));
		scope.tag = "Hit";
		scope.GetComponent<Lvl04MueveScope>().enabled = false;
		for (int i = 1; i <= 4; i++) Obj("CubeS0" + i, typeof(BoxCollider));
		for (int i = 1; i <= 8; i++) Obj("Point0" + i, typeof(MeshRenderer));
		Comp<TouchMiku>("TMiku").Mikuchan = miku;
		Comp<Canvas>("DualTouchMobileControls");
		Comp<Canvas>("DualTouchMobileControls2");
		GameObject reveal = Obj("Reveal", typeof(MeshRenderer), typeof(BoxCollider), typeof(Lvl04RevealBtn), typeof(AudioSource));
		Lvl04RevealBtn button = reveal.GetComponent<Lvl04RevealBtn>();
		button.rs = trig.gameObject;
		// The chained assignment disables both the reveal script and its collider, so the button
		// can't be clicked until the scope mode enables it.
		button.enabled = reveal.GetComponent<BoxCollider>().enabled = false;
		Obj("PisoRadar", typeof(MeshRenderer));
		Obj("RNotaParti01", typeof(MeshRenderer));
		foreach (string fx in new[] { "ERadar01", "ERadar02", "RPartiEfect01", "RPartiEfect02", "Pillar01" }) Obj(fx, typeof(ParticleSystem));
		foreach (string s in new[] { "PuzzleRadar", "CubeT01", "CubeT02" }) Comp<AudioSource>(s);
		AudioSource radar = Comp<AudioSource>("Radar");
		Text subs = Comp<Text>("Subtitulos2");
		SphereCollider sheet12 = Comp<SphereCollider>("Partitura12");
		sheet12.enabled = false;
		// Each ring carries the tag "Status" + n, the radar audio and the scope trigger.
		GameObject Ring(int status)
		{
			GameObject ring = Trigger("Ring" + status, typeof(Lvl04RadarTrig));
			ring.tag = "Status" + status;
			ring.GetComponent<Lvl04RadarTrig>().radares = radar;
			ring.GetComponent<Lvl04RadarTrig>().rs = trig.gameObject;
			return ring;
		}
		// Ring 1 sits 2 units along -x from the scope, and 0.4 s of positive Vertical input moves
		// the scope into it.
		Ring(1).transform.position = scope.transform.position + new Vector3(-2, 0, 0);
		GameObject ring2 = Ring(2), ring0 = Ring(0);
		UIControl ui = Comp<UIControl>("UI");
		Player.Frame();

		Enter(miku, trig.gameObject);
		Assert.True(trig.cam2.enabled);
		Assert.False(trig.cam1.enabled);
		Assert.False(walk.enabled);
		// Back2 leaves scope mode: it swaps the cameras back, re-enables walking, and keeps the
		// reveal button off.
		ui.Back2();
		Assert.True(trig.cam1.enabled);
		Assert.False(trig.cam2.enabled);
		Assert.True(walk.enabled);
		Assert.False(button.enabled);

		// The character is moved away and a frame is run, so the next entry into the scope trigger
		// counts again.
		miku.transform.position = new Vector3(0, -50, 0);
		Player.Frame();
		Enter(miku, trig.gameObject);
		CrossPlatformInputManager.SetAxisPositive("Vertical");
		Player.Run(0.4f);
		CrossPlatformInputManager.SetAxisZero("Vertical");
		Assert.Equal(1f, trig.RadarStatus);
		// Inside ring 1, RadarStatus is 1 and the radar plays at pitch 1.8.
		Assert.Equal(1.8f, radar.pitch);
		Assert.True(radar.isPlaying);
		Click(reveal);
		Assert.Equal("Let's try again", subs.text);
		Enter(scope, ring2);
		Click(reveal);
		Assert.Equal("Not enough", subs.text);
		Enter(scope, ring0);
		Click(reveal);
		Assert.Equal("I did it", subs.text);
		Assert.True(sheet12.enabled);
		Assert.True(trig.cam1.enabled);
		Assert.False(trig.GetComponent<BoxCollider>().enabled);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void DeerAndRabbitRunPauseAndResumeAndTheBearScaresMiku()
	{
		GameObject miku = Miku();
		Animator anim = miku.GetComponent<Animator>();
		// Paths 100 units long keep both animals from reaching an end during the test.
		hoMove deer = Mover("deer", 100, "", typeof(AudioSource));
		hoMove rabbit = Mover("rabbit", 100, "");
		GameObject deerTrig = Trigger("PlaneTrigDeer01", typeof(Lvl04MoveDeer));
		GameObject rabbitTrig = Trigger("PlaneTrigRabbit01", typeof(Lvl04MoveRabbit));
		Lvl04TrigBearBig bear = Trigger("PlaneTrigOsoBig01", typeof(Lvl04TrigBearBig)).GetComponent<Lvl04TrigBearBig>();
		bear.bear = Obj("bear", typeof(AudioSource), typeof(Animation));
		bear.animbear = bear.bear.GetComponent<Animation>();
		bear.anim = anim;
		bear.ready = Comp<AudioSource>("ready");
		Player.Frame();

		Enter(miku, deerTrig);
		Enter(miku, rabbitTrig);
		Assert.True(deer.GetComponent<AudioSource>().isPlaying);
		// A run lasts about 4 s and then pauses: after 4.1 s, both positions are unchanged over
		// the next second and the deer sound has stopped.
		Player.Run(4.1f);
		float d = deer.transform.position.z, r = rabbit.transform.position.z;
		Player.Run(1f);
		Assert.True(d > 0 && r > 0);
		Assert.Equal(d, deer.transform.position.z);
		Assert.Equal(r, rabbit.transform.position.z);
		Assert.False(deer.GetComponent<AudioSource>().isPlaying);
		// Entering both triggers again resumes the animals from where they paused.
		Enter(miku, deerTrig);
		Enter(miku, rabbitTrig);
		Player.Run(1f);
		Assert.True(deer.transform.position.z > d && rabbit.transform.position.z > r);
		// During the resumed run a bullet misses the deer and a new entry is ignored, so a later
		// resume runs its full 4 s.
		GameObject bullet = Obj("Bala", typeof(SphereCollider));
		bullet.tag = "Balas";
		Enter(bullet, deerTrig);
		Assert.True(deerTrig.GetComponent<BoxCollider>().enabled);
		miku.transform.position = new Vector3(0, -50, 0);
		Player.Frame();
		Enter(miku, rabbitTrig);
		Player.Run(3.1f);
		miku.transform.position = new Vector3(0, -50, 0);
		Player.Frame();
		Enter(miku, rabbitTrig);
		Player.Run(1.5f);
		// About 2 s into this resume the rabbit is still moving, which shows the ignored entry
		// didn't shorten the run.
		r = rabbit.transform.position.z;
		Player.Run(0.5f);
		Assert.True(rabbit.transform.position.z > r);

		Enter(miku, bear.gameObject);
		// The bear sets Kowai on the character's animator and plays its animation and sound. Kowai
		// is cleared again within 4 s.
		Assert.True(anim.GetBool("Kowai"));
		Assert.True(bear.animbear.isPlaying && bear.bear.GetComponent<AudioSource>().isPlaying);
		Player.Run(4f);
		Assert.False(anim.GetBool("Kowai"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TrainGoesToLevel5OnlyWithSheets10To12()
	{
		GameObject miku = Miku();
		Save.SaveFloat("PartiCheck10", 1);
		Save.SaveFloat("PartiCheck11", 1);
		// The second train trigger is created disabled only because the train script looks it up
		// by name.
		Comp<BoxCollider>("TPisoTrain2").enabled = false;
		Lvl04SwithTren train = Trigger("TPisoTrain", typeof(Lvl04SwithTren)).GetComponent<Lvl04SwithTren>();
		train.Textura01 = new Texture { name = "load5" };
		MeshRenderer img = LoadingScreen();
		Player.Frame();

		Enter(miku, train.gameObject);
		// With only sheets 10 and 11 saved, no scene is requested. Saving sheet 12 and entering
		// again loads Level05 with NxtLevel 5.
		Assert.Null(Player.Scene);

		Save.SaveFloat("PartiCheck12", 1);
		miku.transform.position = new Vector3(0, -50, 0);
		Player.Frame();
		Enter(miku, train.gameObject);
		Assert.Equal(5f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("Level05", Player.Scene);
		Assert.Equal("load5", img.material.mainTexture.name);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void Sheets10To12CountWithWindowsAndSheet10SendsTheBearsOverTheBridge()
	{
		GameObject miku = Miku();
		// The count starts at 9, and the three sheets bring it to 12.
		Save.SaveInt("Saveparti", 9);
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par10Tex = new Texture { name = "par10" };
		GameObject s10 = Trigger("Partitura10", typeof(Partitura10), typeof(AudioSource));
		GameObject s11 = Trigger("Partitura11", typeof(Partitura11), typeof(AudioSource));
		GameObject s12 = Trigger("Partitura12", typeof(Partitura12), typeof(SphereCollider), typeof(AudioSource));
		Obj("PlaneTrigOsoBig01");
		Obj("PuzzleRadar");
		// The bridge in place starts the cub, and the cub at its end starts its father.
		Mover("PartBridge01", 1, "MoveBear", typeof(Lvl04MueveBearSon));
		Mover("bearSon", 1, "MoveBearFather", typeof(Lvl04MueveBearFather));
		hoMove bear = Mover("bear", 20, "");
		Player.Frame();

		Enter(miku, s10);
		Assert.Equal(1f, Load.LoadFloat("PartiCheck10"));
		Assert.Equal("par10", Assert.Single(Player.Drawn).name);
		// Within 1 s of taking sheet 10, the big-bear trigger is destroyed and the father bear has
		// left his first waypoint.
		Player.Run(1f);
		Assert.Null(GameObject.Find("PlaneTrigOsoBig01"));
		Assert.NotEqual(bear.waypoints[0], bear.transform.position);

		Enter(miku, s11);
		Enter(miku, s12);
		Assert.Equal(1f, Load.LoadFloat("PartiCheck11"));
		Assert.Equal(1f, Load.LoadFloat("PartiCheck12"));
		Assert.Equal(12, Load.LoadInt("Saveparti"));
		// The radar puzzle object is gone only after a frame following sheet 12.
		Player.Frame();
		Assert.Null(GameObject.Find("PuzzleRadar"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void Level5StartSavesMikuAndCameraSpotsAndGreets()
	{
		Save.SaveFloat("PosiCheck", 9);
		Lvl05MikuStart start = Miku5();
		Player.Frame();
		// The level 5 start raises PosiCheck from 9 to 10 and saves the camera spot under
		// "CamPos".
		Assert.Equal(10f, Load.LoadFloat("PosiCheck"));
		GameObject cam = Obj("cam");
		Load.LoadPos("CamPos", cam);
		Assert.Equal(start.Mcam2.transform.position, cam.transform.position);
		Assert.Equal("Go!!!", GameObject.Find("Subtitulos").GetComponent<Text>().text);
		Assert.True(start.GetComponent<Animator>().GetBool("Saludar"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void MushroomCatsQuestCountsItsPickupsAndOnlyThenGivesSheet14ForMichiland()
	{
		// Sheets 13 and 15 are saved beforehand, and the test expects Michiland to unlock once 14
		// is taken as well.
		Save.SaveFloat("PartiCheck13", 1);
		Save.SaveFloat("PartiCheck15", 1);
		GameObject miku = Miku5().gameObject;
		Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		Text label = Comp<Text>("TextoSetas");
		Animator cat = Comp<Animator>("CatSetas");
		Lvl05CatsSaluda saluda = Trigger("TCatSetas", typeof(Lvl05CatsSaluda)).GetComponent<Lvl05CatsSaluda>();
		saluda.animcat = cat;
		saluda.animiku = miku.GetComponent<Animator>();
		saluda.textosetas = label;
		saluda.Mensaje03 = new Texture { name = "quest" };
		foreach (string s in new[] { "CatSaluda1", "CatSaluda2", "CatSaluda3", "CatLand", "CatTalk", "CatHappy", "CatAngry", "Enviroment", "Partitura14" }) Comp<AudioSource>(s);
		Image icon = Comp<Image>("ImageSeta");
		icon.enabled = false;
		Partitura14 sheet = Trigger("BarrelParti14", typeof(Partitura14), typeof(CapsuleCollider)).GetComponent<Partitura14>();
		sheet.animcatangry = cat;
		sheet.textosetas = label;
		Obj("nextlevel01", typeof(ParticleSystem));
		BoxCollider exit = Comp<BoxCollider>("nextlevel02", typeof(MeshRenderer));
		exit.enabled = false;
		GameObject[] setas = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			setas[i] = Trigger("Seta0" + (i + 1), typeof(Lvl05TrigerMisiones));
			setas[i].GetComponent<Lvl05TrigerMisiones>().textosetas = label;
		}
		Player.Frame();

		// Before the quest is done, the sheet only angers the cat and saves nothing.
		Enter(miku, sheet.gameObject);
		Assert.True(cat.GetBool("CatAngry"));
		Assert.True(GameObject.Find("CatAngry").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0f, Load.LoadFloat("PartiCheck14"));

		Enter(miku, saluda.gameObject);
		Player.Run(2f);
		// The label text, spacing included, must match exactly.
		Assert.Equal("Setas          0 of 5", label.text);
		Assert.True(icon.enabled);
		Assert.Equal("quest", Assert.Single(Player.Drawn).name);
		foreach (GameObject s in setas) Enter(miku, s);
		Assert.Equal("Setas          5 of 5", label.text);
		// Talking to the cat with all five collected completes the quest and makes the cat dance.
		// After that, the sheet can be taken.
		Enter(miku, saluda.gameObject);
		Player.Run(2f);
		Assert.Equal("Setas     Complete", label.text);
		Assert.True(cat.GetBool("CatDance"));

		Enter(miku, sheet.gameObject);
		Assert.Equal(1f, Load.LoadFloat("PartiCheck14"));
		// Within 3 s of taking sheet 14, Michiland is saved and the exit collider turns on.
		Player.Run(3f);
		Assert.Equal(1f, Load.LoadFloat("Michiland"));
		Assert.True(exit.enabled);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ThreeCrystalsSaveAch9WithItsWindow()
	{
		GameObject miku = Miku5().gameObject;
		AudioSource fanfare = Comp<AudioSource>("CrystalsAchievement");
		Comp<AudioSource>("Enviroment");
		GameObject[] crystals = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			crystals[i] = Trigger("CrystalOre0" + (i + 1), typeof(Lvl05TrigerCrystal));
			crystals[i].GetComponent<Lvl05TrigerCrystal>().ach9 = new Texture { name = "ach9" };
		}
		Player.Frame();

		Enter(miku, crystals[0]);
		Enter(miku, crystals[1]);
		// Two crystals are not enough. The third saves ach9, plays the fanfare, draws its window
		// once and destroys its own object.
		Assert.Equal(0f, Load.LoadFloat("ach9"));
		Enter(miku, crystals[2]);
		Assert.Equal(1f, Load.LoadFloat("ach9"));
		Assert.True(fanfare.isPlaying);
		Assert.Equal("ach9", Assert.Single(Player.Drawn).name);
		Assert.Null(GameObject.Find("CrystalOre03"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void GuardianStopsMikuWithoutCatEarsAndLetsHerPassWithThem()
	{
		GameObject miku = Miku5().gameObject;
		ThirdPersonCharacter walk = miku.GetComponent<ThirdPersonCharacter>();
		Lvl05GetCatEars guardian = Trigger("TrigerCatGuardian", typeof(Lvl05GetCatEars), typeof(AudioSource)).GetComponent<Lvl05GetCatEars>();
		guardian.animcat1 = Comp<Animator>("cat1");
		guardian.animcat2 = Comp<Animator>("cat2");
		guardian.animiku = miku.GetComponent<Animator>();
		guardian.Mensaje01 = new Texture { name = "stop" };
		guardian.Mensaje02 = new Texture { name = "pass" };
		// The ears use the same script as the guardian, and they sit under a "CatEars" parent
		// object.
		GameObject ears = Trigger("CatEars2", typeof(Lvl05GetCatEars));
		ears.transform.parent = Obj("CatEars").transform;
		MeshRenderer worn = Comp<MeshRenderer>("CatEarsMiku");
		worn.enabled = false;
		foreach (string s in new[] { "Guardian1", "Guardian2", "CatLand" }) Comp<AudioSource>(s);
		Player.Frame();

		// Without ears, the guardian shows "stop", angers cat 1 and freezes the character. Walking
		// returns after 3 s and CatPass stays 0.
		Enter(miku, guardian.gameObject);
		Assert.Equal("stop", Assert.Single(Player.Drawn).name);
		Assert.True(guardian.animcat1.GetBool("CatAngry"));
		Assert.False(walk.enabled);
		Player.Run(3f);
		Assert.True(walk.enabled);
		Assert.Equal(0f, Load.LoadFloat("CatPass"));

		Enter(miku, ears);
		Assert.True(worn.enabled);
		// Wearing the ears, the same entry greets instead and saves CatPass as 1.
		Enter(miku, guardian.gameObject);
		Assert.True(GameObject.Find("Guardian1").GetComponent<AudioSource>().isPlaying);
		Assert.True(guardian.animcat1.GetBool("CatSaludo"));
		Assert.Equal(1f, Load.LoadFloat("CatPass"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void FirefliesHoldMikuForTenSecondsAndTheRabbitCatSings()
	{
		GameObject miku = Miku();
		ThirdPersonUserControl walk = miku.AddComponent<ThirdPersonUserControl>();
		ThirdPersonCharacter body = miku.AddComponent<ThirdPersonCharacter>();
		Lvl05Fly fly = Trigger("Fly", typeof(Lvl05Fly), typeof(AudioSource)).GetComponent<Lvl05Fly>();
		fly.anim = miku.GetComponent<Animator>();
		AudioSource sun = Comp<AudioSource>("SunLight");
		GameObject rabbitCat = Trigger("RabbitCat", typeof(Lvl05TrigRabbitCat), typeof(AudioSource));
		Player.Frame();

		Enter(miku, fly.gameObject);
		Assert.True(fly.anim.GetBool("Luciernagas"));
		Assert.True(fly.GetComponent<AudioSource>().isPlaying && sun.isPlaying);
		Assert.False(walk.enabled);
		// While the fireflies hold the character, walking is off and lookWeight is 0. Both are
		// restored after 10 s.
		Assert.Equal(0f, body.lookWeight);
		Enter(miku, rabbitCat);
		Assert.True(rabbitCat.GetComponent<AudioSource>().isPlaying);
		Player.Run(10f);
		Assert.True(walk.enabled);
		Assert.Equal(1f, body.lookWeight);
		Assert.False(fly.anim.GetBool("Luciernagas"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void Level5ExitOpensWithMichilandAndLoadsLevel6()
	{
		GameObject miku = Miku();
		// Michiland is saved before the first frame, so the exit glow is already playing once the
		// scripts start.
		Save.SaveFloat("Michiland", 1);
		ParticleSystem glow = Comp<ParticleSystem>("nextlevel01");
		Lvl05CheckPoint exit = Trigger("nextlevel02", typeof(Lvl05CheckPoint)).GetComponent<Lvl05CheckPoint>();
		exit.GetComponent<BoxCollider>().enabled = false;
		exit.Textura01 = new Texture { name = "load6" };
		MeshRenderer img = LoadingScreen();
		Player.Frame();
		Assert.True(glow.isPlaying);

		Enter(miku, exit.gameObject);
		Assert.Equal(6f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("Level06", Player.Scene);
		Assert.Equal("load6", img.material.mainTexture.name);
		Assert.Empty(Player.Errors);
	}
}
