using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;
using UnitySampleAssets.CrossPlatformInput;
using UnitySampleAssets.ImageEffects;
using UnitySampleAssets.Scripts;
using Xunit;

public class Level1Tests : GameTest
{
	/// <summary>A trigger box with a sound, as most of level 1's zones have.</summary>
	static GameObject Trig(string name, params Type[] types)
	{
		// Obj spaces the object 10 units along x from the previous one, so a trigger touches Miku
		// only once Enter moves her onto it.
		GameObject go = Obj(name, types);
		// Always adds a new box, even when one of the types passed is a collider; unlike
		// GameTest.Trigger, which reuses an existing one.
		go.AddComponent<BoxCollider>().isTrigger = true;
		// Adds a sound only when none of the passed types already gave one, so a zone never
		// carries two AudioSources and GetComponent finds the one the script plays.
		if (go.GetComponent<AudioSource>() == null) go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>The letter puzzle: TrigerM, TrigerI, TrigerK, TrigerU and TrigerPiso.</summary>
	static GameObject[] Puzzle()
	{
		// ControlTrigers on "Trigers" holds the letters entered so far in nomb, which the puzzle
		// tests read.
		Obj("Trigers", typeof(ControlTrigers), typeof(AudioSource));
		Obj("Subtitulos", typeof(Text));
		foreach (string l in new[] { "01", "02", "03", "04" }) Obj("TLetra" + l, typeof(MeshRenderer));
		foreach (char l in "MIKU") Obj("PLetra" + l, typeof(ParticleSystem));
		// Door01 starts at x -3 and Door02 at x 11.5; the in-order test expects each to slide
		// about 0.5 towards the other, to -2.5 and 11, and then stay.
		Obj("Door01", typeof(AudioSource)).transform.position = new Vector3(-3f, 0, 0);
		Obj("Door02").transform.position = new Vector3(11.5f, 0, 0);
		// One light per letter, in the order M, I, K, U, matching lights[0] to lights[3] below.
		Light[] lights = "MIKU".Select(l => Comp<Light>("Light" + l)).ToArray();
		// The returned array keeps this order, so t[0] to t[3] are the letters and t[4] is the
		// floor, which resets the spelling.
		return new[] { "TrigerM", "TrigerI", "TrigerK", "TrigerU", "TrigerPiso" }.Select(n =>
		{
			PuzzleLetras p = Trig(n, typeof(PuzzleLetras)).GetComponent<PuzzleLetras>();
			p.LightM = lights[0].gameObject; p.LightI = lights[1].gameObject; p.LightK = lights[2].gameObject; p.LightU = lights[3].gameObject;
			p.ach3Tex = new Texture { name = "ach3" };
			return p.gameObject;
		}).ToArray();
	}

	/// <summary>The level exit with its message, its buttons and the loading picture.</summary>
	static GameObject Exit()
	{
		// The same AudioSource that Trig added serves as the dialogue sound.
		ControlFinalWorld exit = Trig("Exit", typeof(ControlFinalWorld)).GetComponent<ControlFinalWorld>();
		exit.audiodlg = exit.GetComponent<AudioSource>();
		exit.TexturaMaze02 = new Texture { name = "maze2" };
		exit.Textura01 = new Texture { name = "loading" };
		Comp<MeshRenderer>("MazeSolve").enabled = false;
		// Both buttons start off; the exit's trigger turns them on with the message, and only then
		// does a click reach UIControlMsg.
		Comp<UIControlMsg>("BoxContinue", typeof(BoxCollider)).enabled = false;
		Comp<UIControlMsg>("BoxCerrar", typeof(BoxCollider)).enabled = false;
		Comp<MeshRenderer>("TmsgContinue").enabled = false;
		Obj("MainCamera", typeof(Camera)).tag = "MainCamera";
		Comp<Camera>("Cameradlg").enabled = false;
		Obj("MobileSingleStickControlRig", typeof(Canvas));
		Obj("DualTouchMobileControls", typeof(Canvas));
		Obj("Tmsg01", typeof(TextMesh));
		Obj("BackMenu", typeof(AudioSource));
		Obj("LoadImg2", typeof(MeshRenderer));
		Comp<Camera>("CameraImg2").enabled = false;
		return exit.gameObject;
	}

	[Fact]
	public void Level1StartSavesItsMarkThenPutsMikuBack()
	{
		// A stale checkpoint mark of 7; the first frame is expected to overwrite it with 1.
		Save.SaveFloat("PosiCheck", 7f);
		Animator anim = Miku().GetComponent<Animator>();
		Text sub = Comp<Text>("Subtitulos");
		LoadCheck start = Comp<LoadCheck>("Start");
		start.MikuPos = Obj("MikuPos");
		start.Mcam2 = Obj("Mcam2");
		start.ready = Comp<AudioSource>("ready");
		Vector3 at = start.MikuPos.transform.position;
		Player.Frame();
		Assert.Equal(1f, Load.LoadFloat("PosiCheck"));
		Assert.Equal("Go!!!", sub.text);
		Assert.True(anim.GetBool("Saludar"));
		// Two seconds is enough for the greeting to end: subtitle cleared and the Saludar flag
		// dropped.
		Player.Run(2f);
		Assert.Equal("", sub.text);
		Assert.False(anim.GetBool("Saludar"));

		// Miku's marker is moved away so that a second LoadCheck, started on the next frame, is
		// seen putting it back at its first position.
		start.MikuPos.transform.position = new Vector3(0, 0, 0);
		LoadCheck again = Comp<LoadCheck>("Start2");
		again.MikuPos = start.MikuPos;
		again.Mcam2 = start.Mcam2;
		again.ready = start.ready;
		Player.Frame();
		Assert.Equal(at.ToString(), start.MikuPos.transform.position.ToString());
	}

	[Fact]
	public void MikuInOrderSavesAch3ShowsItAndOpensTheDoorsToTheirStops()
	{
		GameObject[] t = Puzzle();
		GameObject miku = Miku();
		ControlTrigers progress = GameObject.Find("Trigers").GetComponent<ControlTrigers>();
		Transform door1 = GameObject.Find("Door01").transform, door2 = GameObject.Find("Door02").transform;
		// One empty frame lets every Start run before Miku touches anything.
		Player.Frame();

		Enter(miku, t[0]);
		Assert.Equal("M", progress.nomb);
		// Entering TrigerPiso after M empties nomb, so the puzzle starts over.
		Enter(miku, t[4]);
		Assert.Equal("", progress.nomb);

		for (int i = 0; i < 4; i++) Enter(miku, t[i]);
		Assert.Equal(1f, Load.LoadFloat("ach3"));
		Assert.Equal("Perfect!! Keep it up", GameObject.Find("Subtitulos").GetComponent<Text>().text);
		// The achievement window is drawn in the frame after the win, so Player.Drawn holds
		// exactly the ach3 texture then.
		Player.Frame();
		Assert.Equal("ach3", Assert.Single(Player.Drawn).name);

		Player.Run(3f);
		float x1 = door1.position.x, x2 = door2.position.x;
		Assert.InRange(x1, -2.5f, -2.49f);
		Assert.InRange(x2, 10.99f, 11f);
		// A further second leaves both doors exactly where they were, so the slide has a fixed
		// stop.
		Player.Run(1f);
		Assert.Equal(x1, door1.position.x);
		Assert.Equal(x2, door2.position.x);
	}

	[Fact]
	public void LittleMikuPickupSavesShowsItsWindowAndGoesOrIsGoneAtStart()
	{
		// With ach6 already saved, the first frame is expected to remove MikuFigure2.
		Save.SaveFloat("ach6", 1f);
		GameObject miku = Miku();
		Text sub = Comp<Text>("Subtitulos");
		Obj("MikuFigure");
		Obj("MikuFigure2");
		Obj("Chibi03", typeof(GetMikuChibiLvl03));
		GetMikuChibiLvl01 chibi = Trig("Chibi01", typeof(GetMikuChibiLvl01)).GetComponent<GetMikuChibiLvl01>();
		chibi.audiochi = chibi.GetComponent<AudioSource>();
		chibi.ach4Tex = new Texture { name = "ach4" };
		Player.Frame();
		Assert.Null(GameObject.Find("MikuFigure2"));

		Enter(miku, chibi.gameObject);
		Assert.Equal(1f, Load.LoadFloat("ach4"));
		Assert.Equal("Well, very nice", sub.text);
		Assert.True(chibi.audiochi.isPlaying);
		Player.Frame();
		Assert.Equal("ach4", Assert.Single(Player.Drawn).name);
		// After three seconds the pickup has removed MikuFigure and cleared its subtitle.
		Player.Run(3f);
		Assert.Null(GameObject.Find("MikuFigure"));
		Assert.Equal("", sub.text);

		// A fresh MikuFigure is made, since the level 1 pickup removed the first; the level 5
		// pickup then saves ach10.
		Obj("MikuFigure");
		GetMikuChibiLvl05 chibi5 = Trig("Chibi05", typeof(GetMikuChibiLvl05)).GetComponent<GetMikuChibiLvl05>();
		chibi5.audiochi = chibi5.GetComponent<AudioSource>();
		Enter(miku, chibi5.gameObject);
		Assert.Equal(1f, Load.LoadFloat("ach10"));
	}

	[Fact]
	public void ExitOpensTheMessageThatItsBoxClosesAndWithAllSheetsGoesToLevel02()
	{
		GameObject exit = Exit();
		GameObject miku = Miku();
		Camera dlg = GameObject.Find("Cameradlg").GetComponent<Camera>();
		MeshRenderer more = GameObject.Find("TmsgContinue").GetComponent<MeshRenderer>();
		Player.Frame();

		Enter(miku, exit);
		// No sheet keys are saved yet, so the message counts 0 of 3 and the exit only opens the
		// dialogue, saving SaveMaze.
		Assert.Contains("You have 0 of 3 found", GameObject.Find("Tmsg01").GetComponent<TextMesh>().text);
		Assert.True(dlg.enabled);
		Assert.True(more.enabled);
		Assert.True(GameObject.Find("MazeSolve").GetComponent<MeshRenderer>().enabled);
		Assert.Equal(1f, Load.LoadFloat("SaveMaze"));

		GameObject box = GameObject.Find("BoxCerrar");
		// Cameradlg is moved to z -100, where its rays start; a click at the box's x and y gives a
		// ray from (x, y, -100) along +z that meets the box first.
		dlg.transform.position = new Vector3(0, 0, -100);
		Player.Click(box.transform.position.x, box.transform.position.y);
		Player.Frame();
		Assert.False(dlg.enabled);
		Assert.False(more.enabled);
		Assert.True(GameObject.Find("MainCamera").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled);
		Assert.False(box.GetComponent<UIControlMsg>().enabled);

		foreach (string k in new[] { "PartiCheck01", "PartiCheck02", "PartiCheck03" }) Save.SaveFloat(k, 1f);
		// Miku is lifted off the exit for a frame, so the next Enter reaches the exit afresh, this
		// time with all three sheets saved.
		miku.transform.position = new Vector3(0, 50, 0);
		Player.Frame();
		Enter(miku, exit);
		Assert.Equal(2f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("Level02", Player.Scene);
	}

	[Fact]
	public void MazeTriggersCheerSoundWhitenSwapTheWallAndTint()
	{
		GameObject miku = Miku();
		Text sub = Comp<Text>("Subtitulos");
		AudioSource aMazes = Comp<AudioSource>("TAMazes"), mazes = Comp<AudioSource>("TMazes");
		MeshRenderer solve = Comp<MeshRenderer>("MazeSolve");
		GlowEffect glow = Comp<GlowEffect>("MainCamera");
		GameObject[] t =
		{
			Trig("TAMaze01", typeof(TrigersAMaze)), Trig("TMaze", typeof(TrigersMaze)),
			Trig("TMazeColor", typeof(TrigersMazeColores), typeof(MeshRenderer)), Trig("TMazeExit", typeof(TrigersMazeExEn)),
			Trig("TMazeGlow", typeof(TrigersMazeGlow)), Trig("TSMaze", typeof(TrigersSMaze)),
			Trig("TSMaze2", typeof(TrigersSMaze2)), Trig("TYMaze", typeof(TrigersYMaze)),
		};
		TrigersMazeColores colour = t[2].GetComponent<TrigersMazeColores>();
		colour.mazesound = t[2].GetComponent<AudioSource>();
		// The colour trigger starts black so that the turn to white can be seen.
		t[2].GetComponent<Renderer>().material.color = Color.black;
		t[3].GetComponent<TrigersMazeExEn>().TexturaMaze02 = new Texture { name = "exit" };

		// Each maze trigger is entered in turn and checked only for its own effect: a subtitle, a
		// sound, a colour, the exit texture or the glow tint.
		Enter(miku, t[0]);
		Assert.Equal("Nice!!", sub.text);
		Assert.True(aMazes.isPlaying);
		Enter(miku, t[1]);
		Assert.True(mazes.isPlaying);
		Enter(miku, t[2]);
		Assert.Equal(Color.white, t[2].GetComponent<Renderer>().material.color);
		Assert.True(colour.mazesound.isPlaying);
		Enter(miku, t[3]);
		Assert.Equal("exit", solve.material.mainTexture.name);
		Enter(miku, t[4]);
		Assert.Equal((Color)new Color32(105, 105, 105, 0), glow.glowTint);
		Enter(miku, t[5]);
		Assert.Equal((Color)new Color32(64, 61, 61, 0), glow.glowTint);
		Assert.Equal("Perfect!! Keep it up", sub.text);
		Enter(miku, t[6]);
		Assert.Equal("Great, that's the spirit", sub.text);
		Enter(miku, t[7]);
		Assert.Equal("I did it!!", sub.text);
	}

	[Fact]
	public void MusicZoneSwapsTheSongAndStopsTheLevelsMotion()
	{
		GameObject miku = Miku();
		AudioSource levelMusic = Comp<AudioSource>("MainCamera");
		// The level's music is playing beforehand, so its pause can be seen.
		levelMusic.Play();
		Obj("No40mp", typeof(AudioSource));
		AudioSource song = Comp<AudioSource>("Escenario3");
		Behaviour[] turning = new Behaviour[] { Comp<rotabloque02>("bloque5"), Comp<rotabloque01>("bloque6"), Comp<rotabloque01>("bloque7") }
			.Concat(new[] { "01", "02", "03", "04", "05" }.Select(n => Comp<rotacubitos>("Cubito" + n))).ToArray();
		ParticleSystem[] letters = "MIKU".Select(l => Comp<ParticleSystem>("PLetra" + l)).ToArray();
		foreach (ParticleSystem p in letters) p.Play();
		Animation roceta = Comp<Animation>("Roceta");
		roceta.Play();
		Light[] lights = new[] { "LightBlue01", "LightBlue02", "LightBlanca01", "LightBlanca02" }.Select(n => Comp<Light>(n)).ToArray();
		// The four lights start off; the zone is expected to turn all of them on.
		foreach (Light l in lights) l.enabled = false;
		GameObject zone = Trig("Si40mp", typeof(Load40mp));
		Player.Frame();

		Enter(miku, zone);
		Assert.False(levelMusic.isPlaying);
		Assert.True(song.isPlaying);
		Assert.All(turning, b => Assert.False(b.enabled));
		Assert.All(letters, p => Assert.False(p.isPlaying));
		Assert.False(roceta.isPlaying);
		Assert.All(lights, l => Assert.True(l.enabled));
	}

	[Fact]
	public void LiftCubesPlatformClawAndRabbitAnswerMiku()
	{
		GameObject miku = Miku();
		miku.AddComponent<StayPlataforma>();
		GameObject lift = Trig("PisoTriEsc3", typeof(Escenario3RotarPiso)), top = Trig("PisoArriba", typeof(Escenario3SubirPiso));
		GameObject floor = Obj("PisoElevar", typeof(AudioSource));
		// The lift floor starts at y 5.93; one second of full right input is expected to raise it
		// about one unit, to between 6.9 and 6.95.
		floor.transform.position = new Vector3(0, 5.93f, 0);
		MeshRenderer gear = Comp<MeshRenderer>("Gear01");
		Obj("Gear02", typeof(MeshRenderer));
		AudioSource bloques = Comp<AudioSource>("Bloques");
		MeshRenderer cube = Comp<MeshRenderer>("Cubito01");
		foreach (string n in new[] { "02", "03", "04", "05" }) Obj("Cubito" + n, typeof(MeshRenderer));
		GameObject colours = Trig("CambiaColor", typeof(CubitosCambiaColor));
		GameObject platform = Obj("Plataforma", typeof(BoxCollider));
		platform.tag = "Plataforma";
		Garra up = Comp<Garra>("Arriba", typeof(BoxCollider));
		up.Base = Obj("Base");
		Lvl01RabbitHelp rabbit = Trig("RabbitHelp", typeof(Lvl01RabbitHelp)).GetComponent<Lvl01RabbitHelp>();
		rabbit.conehelp = Obj("conehelp", typeof(hoMove), typeof(AudioSource));
		rabbit.conehelp.GetComponent<hoMove>().waypoints = new[] { new Vector3(0, 50, 0), new Vector3(0, 60, 0) };
		Player.Frame();

		Enter(miku, lift);
		CrossPlatformInputManager.SetAxisPositive("Horizontal");
		Player.Run(1f);
		CrossPlatformInputManager.SetAxisZero("Horizontal");
		Assert.InRange(floor.transform.position.y, 6.9f, 6.95f);
		Assert.True(gear.enabled);
		// Vertical input alone leaves the lift where it is; full left lowers it.
		CrossPlatformInputManager.SetAxisPositive("Vertical");
		Player.Run(0.5f);
		CrossPlatformInputManager.SetAxisZero("Vertical");
		Assert.InRange(floor.transform.position.y, 6.9f, 6.95f);
		CrossPlatformInputManager.SetAxisNegative("Horizontal");
		// Half a second of full left lowers it by about half a unit, to between 6.4 and 6.45.
		Player.Run(0.5f);
		CrossPlatformInputManager.SetAxisZero("Horizontal");
		Assert.InRange(floor.transform.position.y, 6.4f, 6.45f);
		Enter(miku, top);
		Assert.False(lift.GetComponent<Escenario3RotarPiso>().enabled);
		Assert.False(gear.enabled);

		Enter(miku, colours);
		Assert.True(bloques.isPlaying);
		Assert.NotEqual(Color.white, cube.material.color);

		Enter(miku, platform);
		// Moving the platform 5 units along z carries Miku with it to the same position, showing
		// StayPlataforma made her a child of the platform.
		platform.transform.position = platform.transform.position + new Vector3(0, 0, 5);
		Assert.Equal(platform.transform.position.ToString(), miku.transform.position.ToString());
		// Touching an object without the Plataforma tag frees her again.
		Enter(miku, Obj("Suelo", typeof(BoxCollider)));
		Assert.Null(miku.transform.parent);

		// The Garra on Arriba is expected to set its Base to height 0.5.
		Click(up.gameObject);
		Assert.Equal(0.5f, up.Base.transform.position.y);

		Enter(miku, rabbit.gameObject);
		Assert.True(rabbit.conehelp.GetComponent<AudioSource>().isPlaying);
		Player.Run(0.4f);
		// Miku leaves the rabbit for a frame so that the second Enter touches it again.
		miku.transform.position = new Vector3(0, -50, 0);
		Player.Frame();
		Enter(miku, rabbit.gameObject);
		// The cone starts at its first waypoint, y 50, and moves towards y 60 at hoMove's default
		// 5 units a second; above 51 means it has moved on.
		Assert.True(rabbit.conehelp.transform.position.y > 51f);
	}

	[Fact]
	public void SecondSheetSlidesDoors03And04AndMovesTheCheckpointThirdIsGoneOnceTaken()
	{
		// With the third sheet saved, the first frame is expected to remove Partitura03.
		Save.SaveFloat("PartiCheck03", 1f);
		Comp<TexturasSheets>("Partituras", typeof(AudioSource)).Par1Tex = new Texture { name = "par1" };
		GameObject miku = Miku();
		GameObject sheet = Trig("Partitura02", typeof(Partitura02));
		Obj("Partitura03", typeof(Partitura03));
		Transform checkpoint = Obj("CheckPoints").transform;
		Obj("Door01", typeof(AudioSource));
		Transform door3 = Obj("Door03").transform, door4 = Obj("Door04").transform;
		// The doors sit at z 166.2 and 179, and the test checks that Door03 ends below z 166 and
		// Door04 above z 179.1732.
		door3.position = new Vector3(0, 0, 166.2f);
		door4.position = new Vector3(0, 10, 179f);
		door3.Rotate(0, -90, 0);
		door4.Rotate(0, -90, 0);
		Player.Frame();
		Assert.Null(GameObject.Find("Partitura03"));

		Enter(miku, sheet);
		// Three seconds in, the checkpoint mark is 2 and CheckPoints has been moved; one more
		// second and the sheet is gone and the doors have moved.
		Player.Run(3f);
		Assert.Equal(2f, Load.LoadFloat("PosiCheck"));
		Assert.Equal(new Vector3(-53.71f, 6.225f, 172.67f).ToString(), checkpoint.position.ToString());
		Player.Run(1f);
		Assert.Null(GameObject.Find("Partitura02"));
		Assert.True(door3.position.z < 166f);
		Assert.True(door4.position.z > 179.1732f);
	}

	[Fact]
	public void TrainingCourseFromTheStartToHelp()
	{
		GameObject miku = Miku();
		Animator anim = miku.GetComponent<Animator>();
		ThirdPersonCharacter body = miku.AddComponent<ThirdPersonCharacter>();
		ThirdPersonUserControl control = miku.AddComponent<ThirdPersonUserControl>();
		Text sub = Comp<Text>("Subtitulos");
		LvlTrainingMikuStart start = Comp<LvlTrainingMikuStart>("Start");
		start.MikuPos = miku;
		start.ready = Comp<AudioSource>("ready");
		LvlTrainingMikuPosIni fall = Trig("Cae", typeof(LvlTrainingMikuPosIni)).GetComponent<LvlTrainingMikuPosIni>();
		fall.MikuPos = miku;
		Obj("MikuCaeNo", typeof(AudioSource));
		AudioSource roceta = Comp<AudioSource>("Roceta");
		Obj("TrainingArea", typeof(AudioSource));
		Obj("PTuto03", typeof(MeshRenderer));
		MeshRenderer tuto4 = Comp<MeshRenderer>("PTuto04");
		tuto4.enabled = false;
		GameObject gvd01 = Trig("Gvd01", typeof(LvlTrainingGvd));
		LvlTrainingGvd hint = Trig("Gvd04", typeof(LvlTrainingGvd)).GetComponent<LvlTrainingGvd>();
		hint.MsgTraining01 = new Texture { name = "msg01" };
		// Gvd04 starts with its box off, yet the test expects its window once Gvd01 has been
		// taken, and Gvd05 stays off.
		hint.GetComponent<BoxCollider>().enabled = false;
		Trig("Gvd05").GetComponent<BoxCollider>().enabled = false;
		LvlTrainingMikuFly fly = Trig("Luciernagas", typeof(LvlTrainingMikuFly)).GetComponent<LvlTrainingMikuFly>();
		fly.anim = anim;
		LvlTrainingGvd end = Trig("PTigrTut03", typeof(LvlTrainingGvd)).GetComponent<LvlTrainingGvd>();
		end.anim = anim;
		end.ready = end.GetComponent<AudioSource>();
		end.Textura01 = end.Textura02 = end.Textura03 = end.Textura04 = new Texture { name = "loading" };
		Obj("BackMenu", typeof(AudioSource));
		Obj("MobileSingleStickControlRig");
		Obj("DualTouchMobileControls");
		MeshRenderer picture = Comp<MeshRenderer>("LoadImg2");
		Camera pictureCam = Comp<Camera>("CameraImg2");
		pictureCam.enabled = false;
		// Both blocks start inside the z range that the test checks after the fireflies' ten
		// seconds, -162.33 to -153.53.
		Transform block1 = Obj("Bloque01", typeof(LvlTrainingMueveBloque01)).transform, block2 = Obj("Bloque02", typeof(LvlTrainingMueveBloque02)).transform;
		block1.position = new Vector3(0, -50, -154f);
		block2.position = new Vector3(0, -60, -162f);
		Lvl02TrainingTouchSphere sphere = Comp<Lvl02TrainingTouchSphere>("Sphere001", typeof(BoxCollider), typeof(Rigidbody));
		// All three sphere targets point at the sphere itself; the test checks only that a click
		// pushes it along +z.
		sphere.BEarth = sphere.BMoon = sphere.BSpica = sphere.gameObject;
		Vector3 home = miku.transform.position;
		Player.Frame();
		Assert.Equal("Go!!!", sub.text);

		// Ten falls, each followed by an extra frame, are expected to bring Miku back to her start
		// and play Roceta's sound.
		for (int i = 0; i < 10; i++) { Enter(miku, fall.gameObject); Player.Frame(); }
		Assert.Equal(home.ToString(), miku.transform.position.ToString());
		Assert.Equal("Not enough, let's try this again", sub.text);
		Assert.True(roceta.isPlaying);

		Enter(miku, gvd01);
		// Gvd01 changes the character from its defaults of 6 and 2 to an airSpeed of 10 and a
		// gravity multiplier of 1.
		Assert.Equal(10f, body.airSpeed);
		Assert.Equal(1f, body.gravityMultiplier);
		Assert.True(tuto4.enabled);
		Enter(miku, hint.gameObject);
		Player.Frame();
		Assert.Equal("msg01", Assert.Single(Player.Drawn).name);
		Enter(miku, fall.gameObject);
		// After Gvd01, a fall returns Miku to Gvd01's position instead of her start.
		Assert.Equal(gvd01.transform.position.ToString(), miku.transform.position.ToString());

		Enter(miku, fly.gameObject);
		Assert.True(anim.GetBool("Luciernagas"));
		Assert.False(control.enabled);
		// The firefly ride takes the walking control away; after ten seconds it is back.
		Player.Run(10f);
		Assert.True(control.enabled);
		Assert.InRange(block1.position.z, -162.33f, -153.53f);
		Assert.InRange(block2.position.z, -162.33f, -153.53f);

		Click(sphere.gameObject);
		Assert.True(sphere.GetComponent<Rigidbody>().velocity.z > 0);

		Enter(miku, end.gameObject);
		Assert.Equal("Great, that's the spirit", sub.text);
		// Two seconds after the end trigger the Help scene is asked for, with the loading picture
		// shown through its camera.
		Player.Run(2f);
		Assert.Equal("Help", Player.Scene);
		Assert.Equal("loading", picture.material.mainTexture.name);
		Assert.True(pictureCam.enabled);
	}

	[Fact]
	public void WrongLetterOrderStartsOverAndTwoSheetsOfThreeKeepTheExitShut()
	{
		GameObject[] t = Puzzle();
		GameObject exit = Exit();
		GameObject miku = Miku();
		ControlTrigers progress = GameObject.Find("Trigers").GetComponent<ControlTrigers>();
		// Only the first and third sheets are saved, so the exit stays shut.
		Save.SaveFloat("PartiCheck01", 1f);
		Save.SaveFloat("PartiCheck03", 1f);
		Player.Frame();

		Enter(miku, t[0]);
		// K straight after M is out of order and empties nomb.
		Enter(miku, t[2]);
		Assert.Equal("", progress.nomb);
		Enter(miku, t[0]);
		Enter(miku, t[1]);
		Enter(miku, t[3]);
		Assert.Equal("", progress.nomb);
		Assert.Equal(Color.black, GameObject.Find("TLetra01").GetComponent<Renderer>().material.color);
		Assert.Equal(0f, Load.LoadFloat("ach3"));

		Enter(miku, exit);
		Assert.Contains("You have 2 of 3 found", GameObject.Find("Tmsg01").GetComponent<TextMesh>().text);
		// A count of 2 of 3 opens only the message, and no scene is asked for.
		Assert.Null(Player.Scene);
	}
}
