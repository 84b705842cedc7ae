/*
 * Exercises the second level's behaviours by building each room from bare GameObjects and driving
 * it frame by frame, with player entries, clicks and saved values as the inputs. Each test first
 * wires up components through the GameTest base helpers and runs one frame. It then moves the
 * player into triggers or clicks objects and asserts on audio, renderers, colliders, cameras and
 * saved keys. Puzzles that persist are checked twice: once while played, and once after the saved
 * flag is written, the scene is cleared, the room is rebuilt and the level is loaded again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class Level2Tests : GameTest
{
	// The keys in the order that solves the key game.
	static readonly string[] Keys = { "Sol", "Mi", "Re2", "Si", "Do", "La", "Fa", "Do2", "Re" };

	/// <summary>
	/// Splits on single spaces, so a double space would produce an empty object name; every object
	/// gets the same component types.
	/// </summary>
	static GameObject[] Objs(string names, params Type[] types)
	{
		return Array.ConvertAll(names.Split(' '), n => Obj(n, types));
	}

	/// <summary>
	/// GameObject.Find returns null for a missing name, so this throws instead of returning a
	/// default.
	/// </summary>
	static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	static BoxCollider Trigger(Component c)
	{
		// Reuses an existing box when there is one, so a component that already carries a
		// BoxCollider is not given a second collider.
		BoxCollider box = c.GetComponent<BoxCollider>() ?? c.gameObject.AddComponent<BoxCollider>();
		box.isTrigger = true;
		return box;
	}

	/// <summary>
	/// Lifts the player far above every trigger and runs a frame, so a following Enter counts as a
	/// fresh entry rather than a stay.
	/// </summary>
	static void Away(GameObject miku)
	{
		miku.transform.position = new Vector3(0, 500, 0);
		Player.Frame();
	}

	[Fact]
	public void StartSavesTheCheckpointGreetsAndAFallReturnsThere()
	{
		GameObject miku = Miku();
		Vector3 at = miku.transform.position;
		Comp<Text>("Subtitulos");
		Comp<AudioSource>("MikuCaeNo");
		Lvl02RocetaStart start = Comp<Lvl02RocetaStart>("Roceta");
		start.MikuPos = miku;
		start.ready = Comp<AudioSource>("Ready");
		Lvl02PosIni fall = Comp<Lvl02PosIni>("PosIni");
		Trigger(fall);
		fall.MikuPos = miku;
		Player.Frame();

		// The start object writes checkpoint value 4 on its first frame, together with the
		// greeting subtitle, animation flag and sound.
		Assert.Equal(4f, Load.LoadFloat("PosiCheck"));
		Assert.Equal("Go!!!", Find<Text>("Subtitulos").text);
		Assert.True(miku.GetComponent<Animator>().GetBool("Saludar") && start.ready.isPlaying);
		Player.Run(2f);
		// After two seconds the subtitle is blanked and the greeting flag is cleared.
		Assert.Equal("", Find<Text>("Subtitulos").text);
		Assert.False(miku.GetComponent<Animator>().GetBool("Saludar"));

		Enter(miku, fall.gameObject);
		// Positions are compared as strings, so differences below the printed precision are
		// ignored.
		Assert.Equal(at.ToString(), miku.transform.position.ToString());
		Assert.True(Find<AudioSource>("MikuCaeNo").isPlaying);

		// Back in the level later: the saved checkpoint is restored.
		miku.transform.position = new Vector3(0, 50, 0);
		Lvl02RocetaStart again = Comp<Lvl02RocetaStart>("Roceta2");
		again.MikuPos = miku;
		again.ready = start.ready;
		Player.Frame();
		Assert.Equal(at.ToString(), miku.transform.position.ToString());
	}

	[Fact]
	public void FloorRipplesWhileWalkingAndTheHintAfterTenSeconds()
	{
		GameObject miku = Miku();
		Lvl02MikuWaves steps = Comp<Lvl02MikuWaves>("Steps", typeof(ParticleSystem), typeof(AudioSource));
		// Disabled up front, so the later check that the zone enables it is meaningful.
		steps.enabled = false;
		// The plate is switched off because this test covers only the floor and the zone.
		Comp<Lvl02SwithTrig>("Swithlvl02Trig").enabled = false;
		Lvl02PisoTriger floor = Comp<Lvl02PisoTriger>("PisoTrig");
		Trigger(floor);
		floor.Steps = steps.gameObject;
		floor.msg01 = new Texture { name = "msg01" };
		Lvl02Waves zone = Comp<Lvl02Waves>("Waves");
		Trigger(zone);
		zone.Steps = steps.gameObject;
		ParticleSystem ripples = steps.GetComponent<ParticleSystem>();
		Player.Frame();

		Enter(miku, floor.gameObject);
		Player.Frame();
		Assert.False(ripples.isPlaying);
		// Ripples and step sound play only on a frame with forward input; one frame after the axis
		// is zeroed they stop.
		CrossPlatformInputManager.SetAxisPositive("Vertical");
		Player.Frame();
		CrossPlatformInputManager.SetAxisZero("Vertical");
		Assert.True(ripples.isPlaying && steps.GetComponent<AudioSource>().isPlaying);
		Player.Frame();
		Assert.False(ripples.isPlaying);

		// The hint is timed from entering the floor: nothing is drawn at 9.8 s, and exactly one
		// texture is drawn at 9.8 + 0.2 = 10 s.
		Player.Run(9.8f);
		Assert.Empty(Player.Drawn);
		Player.Run(0.2f);
		Assert.Equal("msg01", Assert.Single(Player.Drawn).name);

		Away(miku);
		// Stepping off leaves the step effect disabled with its walk flag cleared, and entering
		// the zone turns both back on.
		Assert.False(steps.enabled || steps.swwlk);
		Enter(miku, zone.gameObject);
		Assert.True(steps.enabled && steps.swwlk);
	}

	/// <summary>
	/// Builds the planet room shared by the first play and the reload check, and returns Earth,
	/// Moon and Spica in that order.
	/// </summary>
	GameObject[] PlanetRoom()
	{
		Comp<Lvl02MikuWaves>("Steps", typeof(ParticleSystem)).enabled = false;
		Objs("CImgP01off CImgP02off CImgP03off CImgP01 CImgP02 CImgP03 AroT01 AroT02 AroT03 AroT04 AroT05 AroT06 AroT07 AroT08", typeof(MeshRenderer));
		Objs("Lvl02Door01 Lvl02Door02 CubePart04");
		Comp<AudioSource>("LinesPuzzleLvl02");
		GameObject[] planets = Objs("Earth Moon Spica", typeof(SphereCollider), typeof(Rigidbody), typeof(Lvl02TouchSphere));
		float[] boxX = { 0f, -11f, 12f };
		// Every planet holds references to all three, so a touch on any one can check where each
		// of them stands.
		for (int i = 0; i < 3; i++)
		{
			// The box positions are x 0, -11 and 12 at z 38.
			planets[i].transform.position = new Vector3(boxX[i], -0.5f, 38f);
			Lvl02TouchSphere touch = planets[i].GetComponent<Lvl02TouchSphere>();
			touch.BEarth = planets[0];
			touch.BMoon = planets[1];
			touch.BSpica = planets[2];
		}
		Lvl02SwithTrig plate = Comp<Lvl02SwithTrig>("Swithlvl02Trig", typeof(AudioSource));
		Trigger(plate);
		plate.mat1 = new Material { name = "m1" };
		plate.mat2 = new Material { name = "m2" };
		return planets;
	}

	[Fact]
	public void PlanetsPushedIntoTheirBoxesOpenTheWayAndEarnAch5()
	{
		GameObject miku = Miku();
		GameObject[] planets = PlanetRoom();
		Lvl02BallChieve ach = Comp<Lvl02BallChieve>("TAchiv", typeof(AudioSource));
		Trigger(ach);
		ach.ach5Tex = new Texture { name = "ach5" };
		// The achievement trigger sits 3 units past the centre box, on Earth's path.
		ach.transform.position = new Vector3(0, -0.5f, 41f);
		GameObject plate = GameObject.Find("Swithlvl02Trig");
		Player.Frame();

		// A first visit to the plate plays its sound but does not yet light the arrows.
		Enter(miku, plate);
		Assert.True(plate.GetComponent<AudioSource>().isPlaying);
		Assert.False(Find<MeshRenderer>("AroT01").enabled);

		foreach (GameObject p in planets) Click(p);
		// Clicking the three planets and waiting 1.5 s saves ach5 as 1 and draws its texture once.
		Player.Run(1.5f);
		Assert.Equal(1f, Load.LoadFloat("ach5"));
		Assert.Equal("ach5", Assert.Single(Player.Drawn).name);

		// After the planets are placed, a second visit to the plate plays the lines sound, removes
		// CubePart04 and lights the images and arrows.
		Away(miku);
		Enter(miku, plate);
		Assert.True(Find<AudioSource>("LinesPuzzleLvl02").isPlaying);
		Assert.Null(GameObject.Find("CubePart04"));
		Assert.True(Find<MeshRenderer>("CImgP01").enabled && Find<MeshRenderer>("AroT08").enabled);

		// Partitura06, behind the opened way, saves the puzzle; the next visit comes back solved.
		Save.SaveFloat("Lvl02Puzzle03", 1f);
		Player.Clear();
		Miku();
		PlanetRoom();
		Player.Frame();
		// On a solved reload Earth is placed at its saved spot instead of at its start position.
		Assert.Equal("(0.90, -0.50, 42.30)", GameObject.Find("Earth").transform.position.ToString());
		Assert.True(Find<MeshRenderer>("AroT01").enabled && Find<MeshRenderer>("CImgP03").enabled);
	}

	/// <summary>
	/// Builds the key room: nine playable keys, each with a lit cap and a hidden pressed copy, plus
	/// the speaker that starts the game.
	/// </summary>
	Lvl02TSpeaker KeyRoom()
	{
		Objs("RingsEfect01 RingsEfect02 RingsEfect03 RingsEfect04", typeof(ParticleSystem));
		Objs("MobileSingleStickControlRig DualTouchMobileControls DualTouchMobileControls2", typeof(Canvas));
		Objs("NSpeakeOdds PisoTie", typeof(AudioSource));
		Objs("Pared02Odds Pared02Odds2 BoxLines2 PlaneStair01 PlaneStair02", typeof(BoxCollider));
		// The stairs start disabled so that solving visibly turns them on.
		Find<BoxCollider>("PlaneStair01").enabled = Find<BoxCollider>("PlaneStair02").enabled = false;
		Comp<Text>("Subtitulos");
		Lvl02SoundOctava octava = Comp<Lvl02SoundOctava>("KeyTriggers");
		octava.enabled = false;
		foreach (string k in Keys)
		{
			Obj("TKey" + k, typeof(BoxCollider), typeof(AudioSource));
			Obj("CTKey" + k, typeof(MeshRenderer));
			GameObject pressed = Obj("PTKey" + k, typeof(MeshRenderer), typeof(BoxCollider));
			pressed.GetComponent<MeshRenderer>().enabled = pressed.GetComponent<BoxCollider>().enabled = false;
		}
		// Each key sounds its own note: odd1 to odd9 are Do, Re, Mi, Fa, Sol, La, Si, Do2, Re2.
		string[] odds = { "Do", "Re", "Mi", "Fa", "Sol", "La", "Si", "Do2", "Re2" };
		// Sets the fields odd1 to odd9 by reflection, in the note order of odds.
		for (int i = 0; i < 9; i++) typeof(Lvl02SoundOctava).GetField("odd" + (i + 1)).SetValue(octava, GameObject.Find("TKey" + odds[i]));
		Lvl02TSpeaker speaker = Comp<Lvl02TSpeaker>("TNSpeakeOdds");
		Trigger(speaker);
		speaker.audio4 = Comp<AudioSource>("OddsEnds");
		speaker.camodds1 = Comp<Camera>("CamOdds1");
		speaker.camodds2 = Comp<Camera>("CamOdds2");
		// Both cameras carry the MainCamera tag, so Camera.main finds whichever one is enabled.
		speaker.camodds1.gameObject.tag = speaker.camodds2.gameObject.tag = "MainCamera";
		speaker.camodds2.enabled = false;
		return speaker;
	}

	/// <summary>
	/// Clicks the playable key object, not its lit cap or pressed copy.
	/// </summary>
	static void Press(string key) { Click(GameObject.Find("TKey" + key)); }

	[Fact]
	public void SpeakersPlayTheKeyGameShowsItsTuneAndSolvesInOrder()
	{
		GameObject miku = Miku();
		Lvl02TSpeaker odds = KeyRoom();
		Lvl02TSpeaker speaker = Comp<Lvl02TSpeaker>("TNSpeake01");
		Trigger(speaker);
		speaker.audio1 = Comp<AudioSource>("Speaker01");
		Lvl02SoundOctava octava = Find<Lvl02SoundOctava>("KeyTriggers");
		Player.Frame();

		// The first speaker plays its audio and the first ring effect.
		Enter(miku, speaker.gameObject);
		Assert.True(speaker.audio1.isPlaying && Find<ParticleSystem>("RingsEfect01").isPlaying);

		// Entering the game speaker stops the other speaker, turns on the key script, switches
		// cameras and hides the touch controls.
		Enter(miku, odds.gameObject);
		Assert.False(speaker.audio1.isPlaying);
		Assert.True(odds.audio4.isPlaying && octava.enabled && odds.camodds2.enabled && !odds.camodds1.enabled);
		Assert.False(Find<Canvas>("DualTouchMobileControls").enabled);
		Player.Run(0.2f);
		// At 0.2 s the demo tune has lit the Sol cap. A press during the tune shows no pressed
		// key.
		Assert.Equal((Color)new Color32(0, 255, 70, 0), Find<MeshRenderer>("CTKeySol").material.color);
		Press("Sol");
		Assert.False(Find<MeshRenderer>("PTKeySol").enabled);
		// By 8 s the tune is over: swstart is set and the Sol cap is white again.
		Player.Run(7.8f);
		Assert.True(odds.swstart);
		Assert.Equal((Color)new Color32(255, 255, 255, 0), Find<MeshRenderer>("CTKeySol").material.color);

		// The back button leaves the mini-game halfway.
		Press("Sol");
		Assert.True(Find<MeshRenderer>("PTKeySol").enabled && Find<AudioSource>("TKeySol").isPlaying);
		// Back undoes the game state: cameras, controls, walls and the pressed key return, and the
		// recorded notes are cleared.
		Comp<UIControl>("UIControl").Back();
		Assert.True(odds.camodds1.enabled && !odds.camodds2.enabled && !octava.enabled);
		Assert.True(Find<Canvas>("DualTouchMobileControls").enabled && Find<BoxCollider>("Pared02Odds").enabled);
		Assert.False(Find<MeshRenderer>("PTKeySol").enabled);
		Assert.Equal("", octava.countnote);

		Away(miku);
		Enter(miku, odds.gameObject);
		Player.Run(8f);
		foreach (string k in Keys) Press(k);
		// The Keys order spells its note letters: Sol G, Mi E, Re2 D, Si B, Do C, La A, Fa F, Do2
		// C, Re D.
		Assert.Equal("GEDBCAFCD", octava.countnote);
		// Finishing the tune keeps the last key pressed and plays the floor sound. It restores
		// cameras and controls, enables the stairs, disables the speaker's trigger and removes
		// Pared02Odds2.
		Assert.True(Find<MeshRenderer>("PTKeyRe").enabled && Find<AudioSource>("PisoTie").isPlaying);
		Assert.True(odds.camodds1.enabled && !odds.camodds2.enabled && !octava.enabled);
		Assert.True(Find<Canvas>("MobileSingleStickControlRig").enabled && Find<Canvas>("DualTouchMobileControls").enabled);
		Assert.True(Find<BoxCollider>("PlaneStair01").enabled && Find<BoxCollider>("PlaneStair02").enabled);
		Assert.False(odds.GetComponent<BoxCollider>().enabled);
		Assert.Null(GameObject.Find("Pared02Odds2"));
	}

	/// <summary>
	/// Seven floor notes, TNote01 to TNote07, each pointing at the shared object that collects the
	/// letters.
	/// </summary>
	Lvl02DoReMiLetras DoReMi()
	{
		Lvl02DoReMiLetras letras = Comp<Lvl02DoReMiLetras>("DoReMi");
		Objs("Tarima Switchs", typeof(AudioSource));
		Comp<Text>("Subtitulos");
		Comp<MeshRenderer>("Bridge").enabled = false;
		Comp<MeshCollider>("Bridge2").enabled = false;
		// Notes 1 to 7 stand for C, D, E, F, G, A and B, as the traces below show.
		for (int i = 1; i <= 7; i++)
		{
			Obj("3DTNote0" + i, typeof(MeshRenderer));
			Lvl02DoReMiTrig note = Comp<Lvl02DoReMiTrig>("TNote0" + i, typeof(AudioSource), typeof(MeshRenderer));
			Trigger(note);
			note.doremi = letras.gameObject;
		}
		return letras;
	}

	[Fact]
	public void FloorNotesInOrderShowTheBridgeAndComeBackSolved()
	{
		GameObject miku = Miku();
		DoReMi();
		Player.Frame();

		// Stepping on 4,1,5,6,2,7,3 records F C G A D B E, which is the solving order.
		foreach (char n in "4156273") Enter(miku, GameObject.Find("TNote0" + n));
		Assert.True(Find<MeshRenderer>("Bridge").enabled && Find<MeshCollider>("Bridge2").enabled);
		Assert.True(Find<AudioSource>("Tarima").isPlaying);
		Assert.Equal("Great, that's the spirit", Find<Text>("Subtitulos").text);
		// A stepped note turns yellow; the thank-you subtitle clears after three seconds.
		Assert.Equal(Color.yellow, Find<MeshRenderer>("TNote03").material.color);
		Player.Run(3f);
		Assert.Equal("", Find<Text>("Subtitulos").text);

		// Partitura05, over the bridge, saves the puzzle; the next visit comes back solved.
		Save.SaveFloat("Lvl02Puzzle02", 1f);
		Player.Clear();
		Lvl02DoReMiLetras letras = DoReMi();
		Player.Frame();
		// A solved reload fills in the whole sequence, so the bridge is shown without stepping on
		// any note.
		Assert.Equal("FCGADBE", letras.doremi);
		Assert.True(Find<MeshRenderer>("Bridge").enabled && Find<MeshCollider>("Bridge2").enabled);
	}

	[Fact]
	public void AWrongKeyAndAWrongNoteStartOver()
	{
		GameObject miku = Miku();
		Lvl02TSpeaker odds = KeyRoom();
		Lvl02DoReMiLetras letras = DoReMi();
		Player.Frame();

		Enter(miku, odds.gameObject);
		Player.Run(8f);
		// Do after Sol is wrong, because Mi is expected next. The recorded notes clear, Sol's
		// pressed copy hides, and Do sounds together with the speaker.
		Press("Sol");
		Press("Do");
		Assert.Equal("", Find<Lvl02SoundOctava>("KeyTriggers").countnote);
		Assert.False(Find<MeshRenderer>("PTKeySol").enabled || Find<BoxCollider>("PTKeySol").enabled);
		Assert.True(Find<AudioSource>("TKeyDo").isPlaying && Find<AudioSource>("NSpeakeOdds").isPlaying);

		// F is right as the first note, but D is not the C that must follow. The letters reset,
		// the stepped note goes white again and the switch sound plays.
		Enter(miku, GameObject.Find("TNote04"));
		Assert.Equal("F", letras.doremi);
		Enter(miku, GameObject.Find("TNote02"));
		Assert.Equal("", letras.doremi);
		Assert.Equal(Color.white, Find<MeshRenderer>("TNote04").material.color);
		Assert.True(Find<AudioSource>("Switchs").isPlaying);
	}

	[Fact]
	public void MicrophoneShowAndSoundingFloorKeys()
	{
		GameObject miku = Miku();
		ThirdPersonUserControl control = miku.AddComponent<ThirdPersonUserControl>();
		Obj("TNote03", typeof(Lvl02DoReMiTrig));
		Comp<TouchMiku>("TMiku");
		Objs("MobileSingleStickControlRig DualTouchMobileControls", typeof(Canvas));
		Objs("Equalizar01 Equalizar02 TarimaBGA TarimaBGB TarimaBGC TarimaBGD TarimaBGE TarimaBGF TarimaBGG", typeof(MeshRenderer));
		Comp<Text>("Subtitulos");
		Lvl02Micro micro = Comp<Lvl02Micro>("Micro", typeof(AudioSource));
		Trigger(micro);
		micro.animsing = Comp<Animator>("MikuSing");
		micro.camain = Comp<Camera>("CamMain");
		micro.camsing = Comp<Camera>("CamSing");
		Lvl02SoundPiano key = Comp<Lvl02SoundPiano>("PianoSol", typeof(AudioSource));
		Trigger(key);
		MeshRenderer lit = Comp<MeshRenderer>("CPianoSol");
		Player.Frame();

		// Entering the microphone starts the song, the sing animation and subtitle, and the camera
		// swap, and turns off player control and touch input.
		Enter(miku, micro.gameObject);
		Assert.True(micro.GetComponent<AudioSource>().isPlaying && micro.animsing.GetBool("Sing"));
		Assert.Equal("Music: Buchinuke! 2008! © Producer doriko", Find<Text>("Subtitulos").text);
		Assert.True(micro.camsing.enabled && !micro.camain.enabled);
		Assert.False(control.enabled || Find<TouchMiku>("TMiku").enabled || Find<Canvas>("DualTouchMobileControls").enabled);
		Player.Run(1f);
		// One second in, the stage panel TarimaBGC has been turned white.
		Assert.Equal(Color.white, Find<MeshRenderer>("TarimaBGC").material.color);
		// At 18 s in total the song state ends: control, main camera and touch input come back and
		// the subtitle is blank.
		Player.Run(17f);
		Assert.False(micro.animsing.GetBool("Sing") || micro.camsing.enabled);
		Assert.True(control.enabled && micro.camain.enabled && Find<Canvas>("DualTouchMobileControls").enabled);
		Assert.Equal("", Find<Text>("Subtitulos").text);

		// A floor piano key plays its note and tints its cap away from white.
		Enter(miku, key.gameObject);
		Assert.True(key.GetComponent<AudioSource>().isPlaying);
		Assert.NotEqual(Color.white, lit.material.color);
	}

	[Fact]
	public void ExitSavesLevel3AndLoadsIt()
	{
		GameObject miku = Miku();
		Lvl02CheckPoint exit = Comp<Lvl02CheckPoint>("CheckPoint");
		Trigger(exit);
		exit.Textura01 = new Texture { name = "load03" };
		Comp<AudioSource>("BackMenu");
		Objs("MobileSingleStickControlRig DualTouchMobileControls");
		MeshRenderer img = Comp<MeshRenderer>("LoadImg2");
		Comp<Camera>("CameraImg2").enabled = false;
		Player.Frame();

		// The exit saves next level 3 and checkpoint 6, loads Level03 and shows the loading
		// texture on LoadImg2.
		Enter(miku, exit.gameObject);
		Assert.Equal(3f, Load.LoadFloat("NxtLevel"));
		Assert.Equal(6f, Load.LoadFloat("PosiCheck"));
		Assert.Equal("Level03", Player.Scene);
		Assert.Equal("load03", img.material.mainTexture.name);
	}

	/// <summary>
	/// Sheets four to six sit in one room along with the objects their pickup removes or moves.
	/// </summary>
	void SheetRoom()
	{
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par4Tex = new Texture { name = "par4" };
		sheets.Par5Tex = new Texture { name = "par5" };
		sheets.Par6Tex = new Texture { name = "par6" };
		Objs("BoxPuzzle01 Pared02Odds2 CubePart04 Lvl02Door01 Lvl02Door02");
		Comp<BoxCollider>("TNSpeakeOdds");
		Trigger(Comp<Partitura04>("Partitura04", typeof(AudioSource)));
		Trigger(Comp<Partitura05>("Partitura05", typeof(AudioSource)));
		Trigger(Comp<Partitura06>("Partitura06", typeof(AudioSource)));
	}

	[Fact]
	public void SheetsFourToSixSaveTheirPuzzlesAndStayTakenAfterAReload()
	{
		// The sheet counter starts at 3, so the three pickups bring it to 6.
		Save.SaveInt("Saveparti", 3);
		GameObject miku = Miku();
		SheetRoom();
		Player.Frame();

		foreach (char n in "456") Enter(miku, GameObject.Find("Partitura0" + n));
		Assert.Equal(6, Load.LoadInt("Saveparti"));
		// Taking the three sheets sets the three puzzle flags as well as each sheet's own flag.
		foreach (char n in "123") Assert.Equal(1f, Load.LoadFloat("Lvl02Puzzle0" + n));
		foreach (char n in "456") Assert.Equal(1f, Load.LoadFloat("PartiCheck0" + n));
		Assert.Null(GameObject.Find("BoxPuzzle01"));
		// A sheet pickup also removes BoxPuzzle01 and moves the first door to the x shown.
		Assert.Equal(-2.150727f, GameObject.Find("Lvl02Door01").transform.position.x);
		Player.Frame();
		// The sheet textures are shown one at a time: par4 on the next frame, and par5 once 7 s
		// have passed.
		Assert.Equal("par4", Assert.Single(Player.Drawn).name);
		Player.Run(7f);
		Assert.Equal("par5", Assert.Single(Player.Drawn).name);
		Assert.Null(GameObject.Find("Partitura06"));

		// On reload the saved flags remove every taken sheet and blocking object, and disable the
		// key-game speaker's collider.
		Player.Clear();
		Miku();
		SheetRoom();
		Player.Frame();
		foreach (string gone in new[] { "Partitura04", "Partitura05", "Partitura06", "BoxPuzzle01", "Pared02Odds2", "CubePart04" })
			Assert.Null(GameObject.Find(gone));
		Assert.False(Find<BoxCollider>("TNSpeakeOdds").enabled);
	}
}
