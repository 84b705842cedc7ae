/*
 * Drives the level 7, 8 and 10 game scripts through scripted scenes. Each test builds the named
 * objects a scenario needs with the GameTest helpers and wires fields on the script under test. It
 * then moves a Miku() player into triggers or clicks objects, and advances play with Player.Frame
 * or Player.Run. Finally it asserts on saved keys, subtitles, renderers, sounds, drawn textures
 * and the loaded scene. Values written with Save before the first frame stand for progress from
 * earlier play, and Load reads what the scripts stored. Objects are looked up again by name, so
 * names in setup and in checks must stay in step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;
using Xunit;

/// <summary>
/// Objects that are created but never kept in a variable or field are there only for the scripts
/// under test to reach, so renaming one changes what a scenario sets up.
/// </summary>
public class Level7To10Tests : GameTest
{
	/// <summary>A music sheet pickup: its script, a trigger and its own sound.</summary>
	static T Sheet<T>() where T : MonoBehaviour
	{
		// The object is named after the type, so lookups such as GameObject.Find(t.Name) or
		// GameObject.Find("Partitura30") reach the same pickup.
		return Trigger(typeof(T).Name, typeof(T), typeof(AudioSource)).GetComponent<T>();
	}

	/// <summary>
	/// Only the name is set, because the tests identify what was drawn by comparing names in
	/// Player.Drawn; names within one test should differ.
	/// </summary>
	static Texture Tex(string name) { return new Texture { name = name }; }

	/// <summary>
	/// The renderer starts switched off, so Shown turning true later proves the code under test
	/// enabled it.
	/// </summary>
	static MeshRenderer Hidden(string name)
	{
		MeshRenderer r = Comp<MeshRenderer>(name);
		r.enabled = false;
		return r;
	}

	/// <summary>
	/// Puts the player 500 units up and runs one frame; tests call it right after Enter to check
	/// what a script undoes once she has left a trigger.
	/// </summary>
	static void Away(GameObject player)
	{
		player.transform.position = new Vector3(0, 500, 0);
		Player.Frame();
	}

	/// <summary>
	/// GameObject.Find returns null for a missing name, and the chained call then throws, so
	/// removed objects are checked with Assert.Null instead of this.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name).GetComponent<Renderer>().enabled; }

	// Level 7

	[Fact]
	public void PresentsCountToTenAndTheTenthLightsTheLanterns()
	{
		// Ten boxes share one Lvl07Vars object and one Text. The six particle objects and the
		// hidden lantern planes are only there to be found when the count completes.
		GameObject miku = Miku();
		GameObject vars = Obj("BoxGifts", typeof(AudioSource), typeof(Lvl07Vars));
		Text text = Comp<Text>("TextPresents");
		foreach (string n in new[] { "Sparkles01", "Sparkles02", "SparklesBlue01", "SparklesBlue02", "SparklesBlue03", "SparklesBlue04" })
			Comp<ParticleSystem>(n);
		AudioSource music = Comp<AudioSource>("MainCamera"), lanternsMusic = Comp<AudioSource>("MushroomT1");
		music.Play();
		// The lantern planes start hidden and must stay so until the tenth present.
		for (int i = 1; i <= 4; i++) Hidden("TPlano0" + i);
		for (int i = 1; i <= 10; i++)
		{
			// The "00" format yields BoxGift01 to BoxGift10, matching the names entered below.
			Hidden("TBoxGift" + i.ToString("00"));
			Lvl07GetPresents box = Trigger("BoxGift" + i.ToString("00"), typeof(Lvl07GetPresents)).GetComponent<Lvl07GetPresents>();
			box.vars = vars;
			box.textopresents = text;
		}
		Player.Frame();

		// The single-digit loop builds names BoxGift01 to BoxGift09, one short of the full set.
		for (int i = 1; i <= 9; i++) Enter(miku, GameObject.Find("BoxGift0" + i));
		// Worked case: after nine pickups the text reads 9 of 10, box 09 is removed and its marker
		// TBoxGift09 shows, but TPlano01 is still hidden.
		Assert.Equal("Xmas Presents 9 of 10", text.text);
		Assert.True(Shown("TBoxGift09"));
		Assert.Null(GameObject.Find("BoxGift09"));
		Assert.False(Shown("TPlano01"));

		// The tenth pickup completes the count. The text switches to Complete, the lanterns
		// appear, and the main camera's music stops while MushroomT1's starts.
		Enter(miku, GameObject.Find("BoxGift10"));
		Assert.Equal("Xmas Presents Complete", text.text);
		Assert.True(Shown("TPlano04"));
		Assert.False(music.isPlaying);
		Assert.True(lanternsMusic.isPlaying);
	}

	/// <summary>
	/// Each click moves a lantern on through the six assigned materials, and a reward is checked
	/// once all four lanterns show the same one. Clicking MushroomT2 is expected to stop MushroomT1
	/// and play its own sound.
	/// </summary>
	[Fact]
	public void MushroomsSwitchTheMusicAndFourLanternsAlikeRevealTheirReward()
	{
		Comp<AudioSource>("Boxs");
		Obj("BoxGifts", typeof(Lvl07Vars));
		AudioSource reveal = Comp<AudioSource>("BoxXReno");
		// These hidden rewards and disabled reward colliders are the state that each finished set
		// must flip.
		foreach (string n in new[] { "RenoFood", "Dish01_M", "XmasCap", "PXmasCap", "ID31", "ID25", "ID37", "ID38" }) Hidden(n);
		foreach (string n in new[] { "BoxReno2", "BoxXmasCap2", "BoxAchiv2" }) Comp<BoxCollider>(n).enabled = false;
		Material tongue = new Material { name = "tongue" }, reno = new Material { name = "reno" }, jaki = new Material { name = "jaki" };
		Material miku = new Material { name = "miku" }, normal = new Material { name = "normal" }, chibi = new Material { name = "chibi" };
		Lvl07BtnTrineo[] lanterns = new Lvl07BtnTrineo[4];
		for (int i = 0; i < 4; i++)
		{
			// The six materials go to every lantern, so all four cycle through the same sequence.
			Lvl07BtnTrineo l = lanterns[i] = Comp<Lvl07BtnTrineo>("TPlano0" + (i + 1), typeof(MeshRenderer), typeof(BoxCollider));
			l.FarolTongue = tongue; l.FarolReno = reno; l.FarolJaki = jaki; l.FarolMiku = miku; l.FarolNormal = normal; l.FarolChibi = chibi;
		}
		AudioSource t1 = Comp<AudioSource>("MushroomT1", typeof(Lvl07BtnTrineo), typeof(BoxCollider));
		AudioSource t2 = Comp<AudioSource>("MushroomT2", typeof(Lvl07BtnTrineo), typeof(BoxCollider));

		Click(t1.gameObject);
		Assert.True(t1.isPlaying);
		Click(t2.gameObject);
		Assert.False(t1.isPlaying);
		Assert.True(t2.isPlaying);

		// Two clicks a lantern each round: tongue then reno, jaki then miku, normal then chibi.
		void Round() { foreach (Lvl07BtnTrineo l in lanterns) { Click(l.gameObject); Click(l.gameObject); } }
		// After one round all four show reno, so one lantern stands for the set. Reno's food,
		// BoxReno2's collider and BoxXReno's sound appear, while XmasCap stays hidden, showing
		// that a set reveals only its own reward.
		Round();
		// Assert.Same compares references, so the lantern must hold the very Material object
		// assigned above.
		Assert.Same(reno, lanterns[3].GetComponent<Renderer>().material);
		Assert.True(Shown("RenoFood"));
		Assert.True(GameObject.Find("BoxReno2").GetComponent<BoxCollider>().enabled);
		Assert.True(reveal.isPlaying);
		Assert.False(Shown("XmasCap"));
		// Round two brings every lantern to miku and reveals the cap and BoxXmasCap2. ID31 is
		// still hidden, because the third reward waits for its own set.
		Round();
		Assert.Same(miku, lanterns[0].GetComponent<Renderer>().material);
		Assert.True(Shown("XmasCap"));
		Assert.True(GameObject.Find("BoxXmasCap2").GetComponent<BoxCollider>().enabled);
		Assert.False(Shown("ID31"));
		// Round three ends on chibi: ID38 shows and BoxAchiv2's collider is enabled.
		Round();
		Assert.Same(chibi, lanterns[2].GetComponent<Renderer>().material);
		Assert.True(Shown("ID38"));
		Assert.True(GameObject.Find("BoxAchiv2").GetComponent<BoxCollider>().enabled);
	}

	/// <summary>
	/// Three reward boxes, built by the local Box helper, share the same two Miku objects, texts
	/// and achievement texture. The reindeer box feeds, and the cap box swaps the plain Miku for
	/// MikuX after a delay. The achievement box is then entered by MikuX, since by that time she is
	/// the player.
	/// </summary>
	[Fact]
	public void RewardsFeedTheReindeerChangeTheOutfitAndGiveAch12Once()
	{
		GameObject mikuN = Miku();
		Lvl07Vars vars = Comp<Lvl07Vars>("BoxGifts");
		foreach (string n in new[] { "Boxs", "BoxXmasCap", "Barrier02", "MushroomT1", "MushroomT2", "MushroomT3" }) Comp<AudioSource>(n);
		Comp<ParticleSystem>("Pillar01_tech");
		Comp<ParticleSystem>("SubPillar01_tech_deco");
		foreach (string n in new[] { "RenoFood", "Dish01_M", "XmasCap", "LookTurtle", "ID31", "ID25", "ID37", "ID38", "RenoFood2", "Dish02_M" }) Hidden(n);
		Comp<Animation>("RenoTrineo");
		Comp<BoxCollider>("LookTurtle2").enabled = false;
		// MikuX starts inert, with its bones and collider off and physics kinematic; the swap is
		// checked by its tag, bones and body.
		GameObject mikuX = Obj("MikuX", typeof(DynamicBone), typeof(AudioSource), typeof(CapsuleCollider), typeof(Animator),
			typeof(ThirdPersonCharacter), typeof(ThirdPersonUserControl), typeof(Rigidbody));
		mikuX.GetComponent<DynamicBone>().enabled = false;
		mikuX.GetComponent<CapsuleCollider>().enabled = false;
		mikuX.GetComponent<Rigidbody>().isKinematic = true;
		SkinnedMeshRenderer body = Comp<SkinnedMeshRenderer>("Body");
		body.enabled = false;
		Text renoText = Comp<Text>("TextReno"), mikuText = Comp<Text>("TextMiku");
		GameObject Box(string name)
		{
			Lvl07MikuXmas box = Trigger(name, typeof(Lvl07MikuXmas)).GetComponent<Lvl07MikuXmas>();
			box.MikuN = mikuN; box.MikuX = mikuX; box.Body = body.gameObject; box.textoreno = renoText; box.textomiku = mikuText;
			box.ach12Tex = Tex("ach12");
			return box.gameObject;
		}
		// Lantern 1 is used only at the end, to check a set that is already marked done.
		Lvl07BtnTrineo lantern = Comp<Lvl07BtnTrineo>("TPlano01", typeof(MeshRenderer), typeof(BoxCollider));
		Player.Frame();

		// Feeding removes RenoFood, shows the second food, sets the reindeer text and moves the
		// music on to MushroomT2.
		Enter(mikuN, Box("BoxReno2"));
		Assert.Equal("Feed to Dancer Complete", renoText.text);
		Assert.Null(GameObject.Find("RenoFood"));
		Assert.True(Shown("RenoFood2"));
		Assert.True(GameObject.Find("MushroomT2").GetComponent<AudioSource>().isPlaying);

		// The cap box's own XmasCap goes at once. The outfit swap is checked only after three
		// seconds of play.
		Enter(mikuN, Box("BoxXmasCap2"));
		Assert.Null(GameObject.Find("XmasCap"));
		Player.Run(3f);
		// By then the object named miku is gone, MikuX carries the Player tag, and the hidden Body
		// renders again.
		Assert.Null(GameObject.Find("miku"));
		Assert.Equal("Player", mikuX.tag);
		Assert.True(mikuX.GetComponent<DynamicBone>().enabled);
		Assert.True(body.enabled);
		Assert.Equal("Miku Xmas Complete", mikuText.text);
		Assert.True(GameObject.Find("MushroomT3").GetComponent<AudioSource>().isPlaying);

		// ach12 is saved as 1 and ID31 is removed; the achievement window is drawn on the
		// following frame, hence the Frame before the Single check.
		Enter(mikuX, Box("BoxAchiv2"));
		Assert.Equal(1f, Load.LoadFloat("ach12"));
		Assert.Null(GameObject.Find("ID31"));
		Player.Frame();
		Assert.Equal("ach12", Assert.Single(Player.Drawn).name);

		// The chibi set is marked done, so bringing lantern 1 round to Chibi again reveals nothing.
		vars.CountChibi2 = vars.CountChibi3 = vars.CountChibi4 = 1;
		// Six clicks step the lantern through tongue, reno, jaki, miku, normal and chibi, ending
		// on chibi with the done counters already set.
		for (int i = 0; i < 6; i++) Click(lantern.gameObject);
		// The only check is that these clicks run without an error being recorded.
		Assert.Empty(Player.Errors);
	}

	/// <summary>
	/// One script type, Lvl07LookTurtle, is configured two ways here: with animation and sound
	/// fields as the greeting turtle, and with Textura01 as the level 8 exit.
	/// </summary>
	[Fact]
	public void TurtleGreetsAndTheLevel8ExitLoadsLevel9()
	{
		GameObject miku = Miku();
		Lvl07LookTurtle look = Trigger("LookTurtle", typeof(Lvl07LookTurtle)).GetComponent<Lvl07LookTurtle>();
		look.anim = miku.GetComponent<Animator>();
		look.anim2 = Comp<Animation>("Turtle");
		look.ready = Comp<AudioSource>("Hello");
		look.ready2 = Comp<AudioSource>("TurtleHello");
		Lvl07LookTurtle exit = Trigger("Lvl08Exit", typeof(Lvl07LookTurtle)).GetComponent<Lvl07LookTurtle>();
		exit.Textura01 = Tex("loading");
		Comp<AudioSource>("BackMenu");
		MeshRenderer loadImg = Comp<MeshRenderer>("LoadImg2");
		Camera loadCam = Comp<Camera>("CameraImg2");
		loadCam.enabled = false;
		Player.Frame();

		Enter(miku, look.gameObject);
		Assert.True(look.anim.GetBool("Saludar"));
		Assert.True(look.ready.isPlaying);
		Assert.True(look.anim2.isPlaying);
		Assert.True(look.ready2.isPlaying);
		// Saludar is expected back to false three seconds after the greeting.
		Player.Run(3f);
		Assert.False(look.anim.GetBool("Saludar"));

		// The exit saves 9 as the next level, switches to Level09 and shows the loading camera
		// with the texture it was given.
		Enter(miku, exit.gameObject);
		Assert.Equal(9f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("Level09", Player.Scene);
		Assert.True(loadCam.enabled);
		Assert.Equal("loading", loadImg.material.mainTexture.name);
	}

	/// <summary>
	/// The counters are set as a finished level 7 (ten presents, reindeer and Miku done) before the
	/// player, named XmasMiku, enters TrineoStart.
	/// </summary>
	[Fact]
	public void SleighRideShowsSheets19To21AlongItsWayAndLoadsLevel8()
	{
		GameObject miku = Miku("XmasMiku");
		ThirdPersonUserControl control = miku.AddComponent<ThirdPersonUserControl>();
		miku.AddComponent<ThirdPersonCharacter>();
		Lvl07Vars vars = Comp<Lvl07Vars>("BoxGifts");
		vars.CountPresents = 10; vars.CountRenoOk = 1; vars.CountMikuOk = 1;
		foreach (string n in new[] { "MushroomT3", "MushroomT4", "BackMenu" }) Comp<AudioSource>(n);
		foreach (string n in new[] { "TPine01", "TPine02", "TPine03" }) Comp<BoxCollider>(n);
		Comp<Animation>("RenoTrineo");
		Comp<Canvas>("MobileSingleStickControlRig");
		Comp<Canvas>("DualTouchMobileControls");
		Comp<hoMove>("MTrineo");
		Comp<ParticleSystem>("StarsTrineo");
		Text subs = Comp<Text>("Subtitulos");
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par19Tex = Tex("par19"); sheets.Par20Tex = Tex("par20"); sheets.Par21Tex = Tex("par21");
		foreach (string n in new[] { "Partitura19", "Partitura20", "Partitura21" }) Obj(n);
		Comp<MeshRenderer>("LoadImg2");
		Camera loadCam = Comp<Camera>("CameraImg2");
		loadCam.enabled = false;
		// The sleigh's path: eight seconds a leg, a sheet at each of three waypoints, then the level's end.
		hoMove sleigh = Comp<hoMove>("AllTrineo", typeof(Lvl07GetParti));
		sleigh.speed = 10f;
		// Neighbouring waypoints are 80 units apart and speed is 10, so each leg takes 80 / 10 = 8
		// s. The four non-empty messages match the four steps checked below: three sheets, then
		// the level change.
		sleigh.waypoints = new[] { new Vector3(0, 50, 0), new Vector3(80, 50, 0), new Vector3(160, 50, 0), new Vector3(240, 50, 0), new Vector3(320, 50, 0) };
		sleigh.messages = new[] { "", "parti1", "parti2", "parti3", "parti4" };
		Lvl07MoveTrineo start = Trigger("TrineoStart", typeof(Lvl07MoveTrineo)).GetComponent<Lvl07MoveTrineo>();
		start.anim = miku.GetComponent<Animator>();
		start.cam1 = Comp<Camera>("Cam1");
		start.cam2 = Comp<Camera>("Cam2");
		start.cam2.enabled = false;
		Player.Frame();

		// Entering swaps cam1 for cam2, disables the player's control, sets DanceP, starts
		// MushroomT4 and puts a Music: subtitle up.
		Enter(miku, start.gameObject);
		Assert.True(start.cam2.enabled);
		Assert.False(start.cam1.enabled);
		Assert.False(control.enabled);
		Assert.True(start.anim.GetBool("DanceP"));
		Assert.True(GameObject.Find("MushroomT4").GetComponent<AudioSource>().isPlaying);
		Assert.StartsWith("Music:", subs.text);

		// Nine seconds covers the first leg with a second to spare. Then the subtitle is cleared
		// and par19 is the only texture drawn.
		Player.Run(9f);
		Assert.Equal("par19", Assert.Single(Player.Drawn).name);
		Assert.Equal("", subs.text);
		// Each further 8 s is one more leg: par20 at 17 s, par21 at 25 s with Saveparti reaching
		// 21, and at 33 s NxtLevel 8 and the Level08 scene.
		Player.Run(8f);
		Assert.Equal("par20", Assert.Single(Player.Drawn).name);
		Player.Run(8f);
		Assert.Equal("par21", Assert.Single(Player.Drawn).name);
		Assert.Equal(21, Load.LoadInt("Saveparti"));
		Player.Run(8f);
		Assert.Equal(8f, Load.LoadFloat("NxtLevel"));
		Assert.Equal("Level08", Player.Scene);
		Assert.True(loadCam.enabled);
	}

	/// <summary>
	/// Saveparti starts at 18, so taking sheets 19, 20 and 21 should leave it at 21.
	/// </summary>
	[Fact]
	public void Sheets19To21CountOnTouchAndStayTakenAfterAReload()
	{
		Save.SaveInt("Saveparti", 18);
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par19Tex = Tex("par19"); sheets.Par20Tex = Tex("par20"); sheets.Par21Tex = Tex("par21");
		GameObject miku = Miku();
		// The player is tagged miku before any sheet is touched.
		miku.tag = "miku";
		Type[] kinds = { typeof(Partitura19), typeof(Partitura20), typeof(Partitura21) };
		foreach (Type t in kinds) Trigger(t.Name, t);
		Player.Frame();

		foreach (Type t in kinds)
		{
			Enter(miku, GameObject.Find(t.Name));
			// Waiting 3.1 s after each touch lets that sheet's timed steps finish before the next
			// pickup.
			Player.Run(3.1f);
		}
		Assert.Equal(21, Load.LoadInt("Saveparti"));

		// Rebuilding the three sheets after Player.Clear stands for a new load. With progress kept
		// in saved values, each sheet is expected to remove itself on its first frame.
		Player.Clear();
		foreach (Type t in kinds) Obj(t.Name, t);
		Player.Frame();
		foreach (Type t in kinds) Assert.Null(GameObject.Find(t.Name));
	}

	// Level 8

	[Fact]
	public void Level8StartsWithGoAndAFallReturnsToTheLastCheckpoint()
	{
		// The first frame of MikuStart sets the Go!!! subtitle and Saludar. MikuCae is the fall
		// trigger, and its return point is the start position until a sheet is taken on the cloud
		// stairs.
		GameObject miku = Miku();
		Text subs = Comp<Text>("Subtitulos");
		Lvl08MikuStart start = Comp<Lvl08MikuStart>("MikuStart");
		start.MikuPos = miku;
		start.ready = Comp<AudioSource>("Ready");
		GameObject fall = Trigger("MikuCae", typeof(Lvl08PosIni));
		AudioSource fallSound = Comp<AudioSource>("MikuCaeNo");
		MeshRenderer cloud = Hidden("PNube01");
		Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		Partitura23 sheet = Sheet<Partitura23>();
		sheet.MikuPos = miku;
		Vector3 home = miku.transform.position;
		Player.Frame();
		Assert.Equal("Go!!!", subs.text);
		Assert.True(miku.GetComponent<Animator>().GetBool("Saludar"));

		Enter(miku, fall);
		// Positions are compared as strings, rounded to two decimals, so float noise below that
		// does not fail the check.
		Assert.Equal(home.ToString(), miku.transform.position.ToString());
		Assert.True(fallSound.isPlaying);

		// On the cloud stairs: the sheet is the checkpoint a fall now returns to.
		cloud.enabled = true;
		// The sheet's position is read before entering it, in case touching removes the sheet.
		Vector3 checkpoint = sheet.transform.position;
		Enter(miku, sheet.gameObject);
		Enter(miku, fall);
		Assert.Equal(checkpoint.ToString(), miku.transform.position.ToString());
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void WaterSlowsMikuAndTheCarpetsStopJumpsAndShowTheJugButtons()
	{
		// Gigante is forced to 1 before the first frame, and starting the scene is expected to
		// reset it to 0. Later readings of 1 then prove that a trigger set it.
		GameObject miku = Miku();
		ThirdPersonCharacter walk = miku.AddComponent<ThirdPersonCharacter>();
		GameObject water = Trigger("Agua", typeof(Lvl08AguaWalk), typeof(AudioSource));
		GameObject noJump = Trigger("NoBrinca", typeof(Lvl08SwithPuzle01));
		GameObject carpet = Trigger("Carpet01_M", typeof(Lvl08SwithPuzle01));
		MeshRenderer big = Hidden("TBig"), small = Hidden("Tsmall");
		Save.SaveFloat("Gigante", 1f);
		Player.Frame();
		Assert.Equal(0f, Load.LoadFloat("Gigante"));

		Enter(miku, water);
		// Worked case: water halves animSpeedMultiplier to 0.5 and plays its sound; leaving
		// restores 1 and stops the sound.
		Assert.Equal(0.5f, walk.animSpeedMultiplier);
		Assert.True(water.GetComponent<AudioSource>().isPlaying);
		Away(miku);
		Assert.Equal(1f, walk.animSpeedMultiplier);
		Assert.False(water.GetComponent<AudioSource>().isPlaying);

		// NoBrinca holds Gigante at 1 only while she stands in it.
		Enter(miku, noJump);
		Assert.Equal(1f, Load.LoadFloat("Gigante"));
		Away(miku);
		Assert.Equal(0f, Load.LoadFloat("Gigante"));

		// The carpet does the same and also shows the two jug markers TBig and Tsmall, which hide
		// again when she leaves.
		Enter(miku, carpet);
		Assert.Equal(1f, Load.LoadFloat("Gigante"));
		Assert.True(big.enabled && small.enabled);
		Away(miku);
		Assert.Equal(0f, Load.LoadFloat("Gigante"));
		Assert.False(big.enabled || small.enabled);
	}

	[Fact]
	public void JugPuzzleWithOneLitreAndThreeLitresSendsMikuOffButAWrongPourDoesNothing()
	{
		// The full readings below fix the big jug at 5 L and the small one at 3 L.
		GameObject vars = Obj("vars", typeof(Lvl08Vars), typeof(AudioSource));
		TextMesh big = Comp<TextMesh>("TxtBig"), small = Comp<TextMesh>("TxtSmall", typeof(AudioSource));
		Animator anim = Comp<Animator>("MikuGen");
		Text subs = Comp<Text>("Subtitulos");
		GameObject dest = Obj("Dest");
		hoMove walk4 = Comp<hoMove>("UltraLowPoly4"), walk5 = Comp<hoMove>("UltraLowPoly5");
		walk4.waypoints = new[] { new Vector3(0, 200, 0) };
		walk5.waypoints = new[] { new Vector3(0, 300, 0) };
		AudioSource hello = Comp<AudioSource>("IDidIt");
		GameObject Button(string name)
		{
			Lvl08Puzzle01Touch b = Comp<Lvl08Puzzle01Touch>(name, typeof(BoxCollider));
			b.txtbig = big.gameObject; b.txtsmall = small.gameObject; b.vars = vars; b.ready2 = hello; b.anim2 = anim;
			return b.gameObject;
		}
		GameObject fillBig = Button("BBigFill"), emptyBig = Button("BBigEmpty"), fillSmall = Button("BSmallFill");
		GameObject pour = Button("BSmallCombine");
		Button("BSmallEmpty");

		// With both jugs full, pouring the small one finds no room, so both texts stay at 5 LT and
		// 3 LT.
		Click(fillBig);
		Click(fillSmall);
		Click(pour);
		Assert.Equal("5 LT", big.text);
		Assert.Equal("3 LT", small.text);
		Assert.True(small.GetComponent<AudioSource>().isPlaying);

		// 0+3, 3+0, 3+3, 5+1, 0+1, 1+0, then filling the small jug leaves 1 L and 3 L.
		foreach (GameObject b in new[] { emptyBig, pour, fillSmall, pour, emptyBig, pour })
			Click(b);
		Assert.Equal("1 LT", big.text);
		Assert.Equal("0 LT", small.text);
		// One litre in the big jug alone is not the goal, so the walkers have not moved yet.
		Assert.NotEqual(200f, walk4.transform.position.y);
		Click(fillSmall);
		Assert.Equal("3 LT", small.text);
		Assert.Equal("(0.00, 200.00, 0.00)", walk4.transform.position.ToString());
		Assert.Equal("(0.00, 300.00, 0.00)", walk5.transform.position.ToString());
		Assert.Equal("I did it", subs.text);
		Assert.True(anim.GetBool("Saludar"));
		Assert.True(hello.isPlaying);
		Assert.Equal("(0.00, 0.00, 0.00)", dest.transform.position.ToString());
		// Five seconds later the subtitle is cleared and Dest is removed.
		Player.Run(5f);
		Assert.Equal("", subs.text);
		Assert.Null(GameObject.Find("Dest"));
		// Once solved, filling the small jug again does not send her off a second time.
		Click(fillSmall);
		// The second fill must leave Saludar false, which shows that the solved state is not
		// replayed.
		Assert.False(anim.GetBool("Saludar"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void IslandCrownCloudStepAndGateRevealTheWayOn()
	{
		// The crown, the cloud step and the gate each reveal hidden pieces that start with their
		// renderers or colliders off.
		GameObject miku = Miku();
		Comp<AudioSource>("Islandia");
		Comp<AudioSource>("Escalones");
		Hidden("CIsland_02").gameObject.AddComponent<MeshCollider>().enabled = false;
		Hidden("Img01");
		Comp<SkinnedMeshRenderer>("UltraLowPoly02").enabled = false;
		foreach (string n in new[] { "Img02", "CubeTurtle", "PNube39N1", "PNube39N2", "CercaPuerta" }) Obj(n);
		GameObject crown = Trigger("Island_02", typeof(Lvl08ShowMesh));
		Hidden("PNube01").gameObject.AddComponent<BoxCollider>().enabled = false;
		Comp<BoxCollider>("PNube01Trig").enabled = false;
		Hidden("PNube01N1");
		Hidden("PNube01N2");
		GameObject step = Trigger("PNube39Trig", typeof(Lvl08StairClouds));
		BoxCollider turtle = Comp<BoxCollider>("LookTurtle");
		turtle.enabled = false;
		Lvl08CercaPuerta gate = Comp<Lvl08CercaPuerta>("Gate");
		Player.Frame();

		// The crown shows CIsland_02 and enables its collider, shows Img01 and UltraLowPoly02, and
		// removes both itself and CubeTurtle.
		Enter(miku, crown);
		Assert.True(Shown("CIsland_02"));
		Assert.True(GameObject.Find("CIsland_02").GetComponent<MeshCollider>().enabled);
		Assert.True(Shown("Img01"));
		Assert.True(Shown("UltraLowPoly02"));
		Assert.Null(GameObject.Find("Island_02"));
		Assert.Null(GameObject.Find("CubeTurtle"));

		// The cloud step shows the PNube01 stairs, enables their colliders and removes PNube39N1.
		Enter(miku, step);
		Assert.True(Shown("PNube01") && Shown("PNube01N2"));
		Assert.True(GameObject.Find("PNube01").GetComponent<BoxCollider>().enabled);
		Assert.True(GameObject.Find("PNube01Trig").GetComponent<BoxCollider>().enabled);
		Assert.Null(GameObject.Find("PNube39N1"));

		// CercaPuerta is called directly rather than through a trigger, and a frame is run before
		// the checks.
		gate.CercaPuerta();
		Player.Frame();
		Assert.Null(GameObject.Find("CercaPuerta"));
		Assert.True(turtle.enabled);

		// With CubeTurtle gone, TArigatou still says its thanks and goes 6 s later.
		Lvl08ShowMesh thanks = Trigger("TArigatou", typeof(AudioSource), typeof(Lvl08ShowMesh)).GetComponent<Lvl08ShowMesh>();
		// MikuPos is given the player, as on the other pickups that take it.
		thanks.MikuPos = miku;
		Enter(miku, thanks.gameObject);
		Assert.True(thanks.GetComponent<AudioSource>().isPlaying);
		Player.Run(6.1f);
		Assert.Null(GameObject.Find("TArigatou"));
	}

	[Fact]
	public void PumpkinGivesAch13WithItsWindowAndGoes()
	{
		// The pumpkin trigger carries its own sound source and achievement texture.
		GameObject miku = Miku();
		Text subs = Comp<Text>("Subtitulos");
		Lvl08GetPumpkin pumpkin = Trigger("Pumpkin01", typeof(Lvl08GetPumpkin)).GetComponent<Lvl08GetPumpkin>();
		pumpkin.audiochi = Comp<AudioSource>("Chibi");
		pumpkin.ach13Tex = Tex("ach13");
		Player.Frame();

		// One touch saves ach13 and sets the subtitle and the Chibi sound. The window is drawn on
		// the next frame, and after three seconds the subtitle is cleared and the pumpkin removed.
		Enter(miku, pumpkin.gameObject);
		Assert.Equal(1f, Load.LoadFloat("ach13"));
		Assert.Equal("Well, very nice", subs.text);
		Assert.True(pumpkin.audiochi.isPlaying);
		Player.Frame();
		Assert.Equal("ach13", Assert.Single(Player.Drawn).name);
		Player.Run(3f);
		Assert.Equal("", subs.text);
		Assert.Null(GameObject.Find("Pumpkin01"));
	}

	[Fact]
	public void SheetsTwentyTwoToTwentySevenShowInTurnAndTheLastOfThreeOpensThePortal()
	{
		// Saveparti starts at 21, so six sheets bring it to 27. Only sheets 22 to 24 are given
		// MikuPos.
		Save.SaveInt("Saveparti", 21);
		GameObject miku = Miku();
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par22Tex = Tex("par22");
		sheets.Par27Tex = Tex("par27");
		Transform island = Obj("CIsland_04").transform;
		Comp<AudioSource>("Nubes");
		ParticleSystem light = Comp<ParticleSystem>("Eternal_Light2");
		Transform portal = Obj("Portal").transform;
		Partitura22 p22 = Sheet<Partitura22>();
		Partitura23 p23 = Sheet<Partitura23>();
		Partitura24 p24 = Sheet<Partitura24>();
		p22.MikuPos = p23.MikuPos = p24.MikuPos = miku;
		MonoBehaviour[] taken = { p22, p23, p24, Sheet<Partitura25>(), Sheet<Partitura26>(), Sheet<Partitura27>() };
		Vector3 before = portal.position;
		Player.Frame();

		// Sheet 22 marks PartiCheck22, moves CIsland_04 to a fixed position, plays Eternal_Light2
		// and sets DanceP. Its window follows on the next frame.
		Enter(miku, taken[0].gameObject);
		Assert.Equal(1f, Load.LoadFloat("PartiCheck22"));
		Assert.Equal("(-56.74, -8.82, 89.68)", island.position.ToString());
		Assert.True(light.isPlaying);
		Assert.True(miku.GetComponent<Animator>().GetBool("DanceP"));
		Player.Frame();
		Assert.Equal("par22", Assert.Single(Player.Drawn).name);

		// Sheets 23 to 26 must leave the portal exactly where it started.
		for (int i = 1; i < 5; i++) Enter(miku, taken[i].gameObject);
		Assert.Equal(before.ToString(), portal.position.ToString());
		// The sixth sheet moves the portal to a fixed position, saves 27 and marks PartiCheck27.
		Enter(miku, taken[5].gameObject);
		Assert.Equal("(22.59, 0.30, -59.53)", portal.position.ToString());
		Assert.Equal(27, Load.LoadInt("Saveparti"));
		Assert.Equal(1f, Load.LoadFloat("PartiCheck27"));
		// After 36 s of play, par27 is the only texture drawn.
		Player.Run(36f);
		Assert.Equal("par27", Assert.Single(Player.Drawn).name);
	}

	[Fact]
	public void TouchingARainFigureSetsItClimbingAndSheet24RestoresEveryStepOnLoad()
	{
		// Each figure i is paired with the hidden pieces PRain0i and SRain0i.
		for (int i = 1; i <= 7; i++)
		{
			Hidden("PRain0" + i);
			Hidden("SRain0" + i);
			Obj("PUltraLowPolyR0" + i, typeof(Animation), typeof(Lvl08TouchPwei), typeof(BoxCollider));
		}
		for (int i = 1; i <= 10; i++) Hidden("AroT" + i.ToString("00"));
		foreach (string n in new[] { "Portal_01", "CorredorTExit" }) Hidden(n);
		foreach (string n in new[] { "TortugaTExit", "CentroTExit" }) Comp<SkinnedMeshRenderer>(n).enabled = false;
		foreach (string n in new[] { "RPlane01", "RPlane02" }) Comp<BoxCollider>(n).enabled = false;
		foreach (string n in new[] { "StarsTrineo1", "StarsTrineo2", "StarsTrineo3" }) Comp<ParticleSystem>(n);
		Comp<hoMove>("CubeTurtle2");
		Player.Frame();

		GameObject figure = GameObject.Find("PUltraLowPolyR03");
		// Clicking figure 3 plays only its own animation and shows only its own pair; pieces 2 and
		// 4 stay hidden and figure 4 does not animate.
		Click(figure);
		Assert.True(figure.GetComponent<Animation>().isPlaying);
		Assert.True(Shown("PRain03") && Shown("SRain03"));
		Assert.False(Shown("PRain04") || Shown("SRain02"));
		Assert.False(GameObject.Find("PUltraLowPolyR04").GetComponent<Animation>().isPlaying);

		// Sheet 24 taken: on the next load its Start restores every step and turns the touches off.
		Save.SaveFloat("PartiCheck24", 1f);
		// The sheet object is created only after PartiCheck24 is saved, so its first frame sees
		// the sheet as already taken.
		Obj("Partitura24", typeof(Partitura24));
		Player.Frame();
		// All seven steps, all ten AroT pieces and the exit pieces show. The last figure animates
		// with its touch script disabled.
		Assert.True(Shown("PRain07") && Shown("SRain01") && Shown("AroT10") && Shown("CentroTExit"));
		GameObject last = GameObject.Find("PUltraLowPolyR07");
		Assert.True(last.GetComponent<Animation>().isPlaying);
		Assert.False(last.GetComponent<Lvl08TouchPwei>().enabled);
		Assert.Null(GameObject.Find("Partitura24"));
	}

	// Level 10

	[Fact]
	public void Level10StartsWithGoAndAFallReturnsToTheStart()
	{
		// The player's own AudioSource is added here because the start greeting is expected to
		// play on it.
		GameObject miku = Miku();
		AudioSource hello = miku.AddComponent<AudioSource>();
		Text subs = Comp<Text>("Subtitulos");
		Obj("Start", typeof(Lvl10Start));
		GameObject fall = Trigger("PosIni", typeof(Lvl10PosIni), typeof(AudioSource));
		fall.GetComponent<Lvl10PosIni>().MikuPos = miku;
		BoxCollider bars = Comp<BoxCollider>("Bars13");
		Comp<BoxCollider>("TBars13");
		Save.SaveFloat("Gigante", 1f);
		Vector3 home = miku.transform.position;
		// On the first frame Start sets Go!!! and Saludar, plays that sound, resets Gigante from 1
		// to 0 and turns Bars13's collider off.
		Player.Frame();
		Assert.Equal("Go!!!", subs.text);
		Assert.True(miku.GetComponent<Animator>().GetBool("Saludar"));
		Assert.True(hello.isPlaying);
		Assert.Equal(0f, Load.LoadFloat("Gigante"));
		Assert.False(bars.enabled);

		// A fall returns her to where she stood at the start and plays the trigger's sound.
		Enter(miku, fall);
		Assert.Equal(home.ToString(), miku.transform.position.ToString());
		Assert.True(fall.GetComponent<AudioSource>().isPlaying);
		// Two seconds later the subtitle is cleared and Saludar is off.
		Player.Run(2f);
		Assert.Equal("", subs.text);
		Assert.False(miku.GetComponent<Animator>().GetBool("Saludar"));
	}

	[Fact]
	public void LightFloorTilesLightAndSaveTheCheckpointAndTheEndTileSavesFin()
	{
		GameObject miku = Miku();
		Transform tube = Obj("Lvl10Tubo", typeof(Lvl10RotaTubo)).transform;
		MeshRenderer light = Hidden("TBars05");
		GameObject tile = Trigger("Bars05", typeof(Lvl10PisoLuz));
		GameObject end = Trigger("BarsActiveE", typeof(Lvl10PisoLuz));
		tile.GetComponent<Lvl10PisoLuz>().MikuPos = end.GetComponent<Lvl10PisoLuz>().MikuPos = miku;
		Transform hall = Obj("Pasillo").transform;
		foreach (string n in new[] { "Pasillo3", "Figmas" }) Obj(n);
		Comp<ParticleSystem>("Glitters");
		Comp<AudioSource>("TBarsCrow");

		// No frame is run before this, so the six seconds start with the tube unturned.
		Player.Run(6f);
		// x ≈ 0 and y ≈ 1, to two decimals, mean the tube's local x axis has come to point up.
		// Only those two components are checked.
		Vector3 turned = tube.TransformDirection(new Vector3(1, 0, 0));
		Assert.Equal(0f, turned.x, 2);
		Assert.Equal(1f, turned.y, 2);

		// A tile shows its TBars05 light and saves its own x as MikuPos.x for the checkpoint.
		Enter(miku, tile);
		Assert.True(light.enabled);
		Assert.Equal(tile.transform.position.x, Load.LoadFloat("MikuPos.x"));

		// The end tile saves Fin as 1, moves Pasillo to a fixed position, and removes both Figmas
		// and itself.
		Enter(miku, end);
		Assert.Equal(1f, Load.LoadFloat("Fin"));
		Assert.Equal(end.transform.position.x, Load.LoadFloat("MikuPos.x"));
		Assert.Equal("(-0.58, 4.13, 202.66)", hall.position.ToString());
		Assert.Null(GameObject.Find("Figmas"));
		Assert.Null(GameObject.Find("BarsActiveE"));
	}

	[Fact]
	public void SheetsTwentyEightToThirtyRevealTheirAreasAndTheFirstGivesAch14()
	{
		// Saveparti starts at 27, so three sheets bring it to 30; only the first sheet has an
		// achievement texture.
		Save.SaveInt("Saveparti", 27);
		GameObject miku = Miku();
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par28Tex = Tex("par28");
		ParticleSystem hearts = Comp<ParticleSystem>("MHeartsPick");
		Comp<AudioSource>("Bars2");
		foreach (string n in new[] { "Eternal01", "Eternal02", "Eternal03" }) Comp<ParticleSystem>(n);
		foreach (string n in new[] { "Lvl10Box", "PisoStart2", "Lvl10sphere", "PisoStart3", "PlaneLaptops" }) Hidden(n);
		foreach (string n in new[] { "TBars13", "Bars13", "TBars12", "Bars12", "TBars1", "Bars1" }) Comp<BoxCollider>(n).enabled = false;
		for (int i = 1; i <= 9; i++) Hidden("Laptop0" + i).gameObject.AddComponent<MeshCollider>().enabled = false;
		Partitura28 first = Sheet<Partitura28>();
		Partitura29 second = Sheet<Partitura29>();
		Partitura30 third = Sheet<Partitura30>();
		first.MHeartsPick = second.MHeartsPick = third.MHeartsPick = hearts.gameObject;
		first.ach14Tex = Tex("ach14");
		Player.Frame();

		// Sheet 28 saves ach14 and PartiCheck28, shows Lvl10Box, enables Bars13, sets Lvl10Anim01
		// and starts the hearts.
		Enter(miku, first.gameObject);
		Assert.Equal(1f, Load.LoadFloat("ach14"));
		Assert.Equal(1f, Load.LoadFloat("PartiCheck28"));
		Assert.True(Shown("Lvl10Box"));
		Assert.True(GameObject.Find("Bars13").GetComponent<BoxCollider>().enabled);
		Assert.True(miku.GetComponent<Animator>().GetBool("Lvl10Anim01"));
		Assert.True(hearts.isPlaying);
		Player.Frame();
		Assert.Equal("par28", Assert.Single(Player.Drawn).name);

		// Sheet 29 reveals the laptops with their colliders; sheet 30 reveals the sphere and
		// enables Bars1.
		Enter(miku, second.gameObject);
		Assert.True(Shown("Laptop09"));
		Assert.True(GameObject.Find("Laptop05").GetComponent<MeshCollider>().enabled);
		Enter(miku, third.gameObject);
		Assert.True(Shown("Lvl10sphere"));
		Assert.True(GameObject.Find("Bars1").GetComponent<BoxCollider>().enabled);
		Assert.Equal(30, Load.LoadInt("Saveparti"));

		// Seven seconds on, the ach14 window is the only texture drawn. By 8.5 s Lvl10Anim01 is
		// cleared, the hearts have stopped and Partitura30 is gone.
		Player.Run(7f);
		Assert.Equal("ach14", Assert.Single(Player.Drawn).name);
		Player.Run(1.5f);
		Assert.False(miku.GetComponent<Animator>().GetBool("Lvl10Anim01"));
		Assert.False(hearts.isPlaying);
		Assert.Null(GameObject.Find("Partitura30"));
	}

	[Fact]
	public void FinalSongRunsItsCamerasAndCreditsThenSavesDivaAndReturnsToTheMenu()
	{
		Save.SaveFloat("NxtLevel", 10f);
		GameObject miku = Miku();
		ThirdPersonUserControl control = miku.AddComponent<ThirdPersonUserControl>();
		miku.AddComponent<ThirdPersonCharacter>();
		Animator anim = miku.GetComponent<Animator>();
		Lvl10Sing sing = Trigger("Escenario", typeof(Lvl10Sing), typeof(AudioSource)).GetComponent<Lvl10Sing>();
		AudioSource song = sing.GetComponent<AudioSource>();
		sing.anim = anim;
		sing.MHeartsPick = Obj("MHeartsPick", typeof(ParticleSystem));
		Camera[] cams = new Camera[8];
		// Each camera also carries an hoMove, and index i matches field cami.
		for (int i = 0; i < 8; i++) cams[i] = Comp<Camera>("Camera" + i, typeof(hoMove));
		sing.cam0 = cams[0]; sing.cam1 = cams[1]; sing.cam2 = cams[2]; sing.cam3 = cams[3];
		sing.cam4 = cams[4]; sing.cam5 = cams[5]; sing.cam6 = cams[6]; sing.cam7 = cams[7];
		sing.ach15Tex = Tex("ach15");
		sing.cdt01 = Tex("cdt01"); sing.cdt02 = Tex("cdt02"); sing.cdt03 = Tex("cdt03"); sing.cdt04 = Tex("cdt04");
		sing.cdt05 = Tex("cdt05"); sing.cdt06 = Tex("cdt06"); sing.cdt07 = Tex("cdt07");
		AudioSource micro2 = Comp<AudioSource>("Micro2");
		Comp<AudioSource>("Micro", typeof(MeshRenderer));
		foreach (string n in new[] { "TBarsCrow", "MainCamera", "Bars10" }) Comp<AudioSource>(n);
		Comp<AudioSource>("FireworksG01", typeof(ParticleSystem));
		foreach (string n in new[] { "FireworksG02", "FireworksG03", "Fireworks (1)", "Fireworks (2)", "Fireworks (3)" }) Comp<ParticleSystem>(n);
		for (int i = 13; i <= 20; i++) Comp<ParticleSystem>("Magma Burst (" + i + ")");
		Comp<Canvas>("MobileSingleStickControlRig");
		Comp<Canvas>("DualTouchMobileControls");
		Obj("TMiku");
		Hidden("Lvl10Micro");
		Camera loadCam = Comp<Camera>("CameraImg2");
		loadCam.enabled = false;
		TextMesh complete = Comp<TextMesh>("TextComplete", typeof(MeshRenderer));
		Hidden("LoadImg3");
		Comp<MeshRenderer>("LoadImg2");
		Player.Frame();

		// Entering starts the song and Micro2, swaps cam0 for cam1, disables control and removes
		// TMiku.
		Enter(miku, sing.gameObject);
		Assert.True(song.isPlaying);
		Assert.True(micro2.isPlaying);
		Assert.True(cams[1].enabled && !cams[0].enabled);
		Assert.False(control.enabled);
		Assert.Null(GameObject.Find("TMiku"));

		// At 5.5 s cam7 has taken over and the first credit, cdt01, is drawn.
		Player.Run(5.5f);
		Assert.True(cams[7].enabled && !cams[1].enabled);
		Assert.Equal("cdt01", Assert.Single(Player.Drawn).name);
		// At 25.5 s cam3 is on, the microphone shows and Lvl10Dance03 is set.
		Player.Run(20f);
		Assert.True(cams[3].enabled && !cams[7].enabled);
		Assert.True(Shown("Lvl10Micro"));
		Assert.True(anim.GetBool("Lvl10Dance03"));

		// The song's clip ends: the microphone's echo stops and Miku goes back to the idle dance.
		song.Stop();
		// One frame after the clip stops, Micro2 is expected to stop and Lvl10Dance00 to be set.
		Player.Frame();
		Assert.False(micro2.isPlaying);
		Assert.True(anim.GetBool("Lvl10Dance00"));

		// Five 43-second rounds bring the credits to their end: ach15 at 39 s of the fifth.
		Player.Run(186f);
		Assert.Equal(1f, Load.LoadFloat("ach15"));
		Assert.Equal("ach15", Assert.Single(Player.Drawn).name);
		Assert.True(anim.GetBool("Arigato"));
		Assert.True(cams[2].enabled);
		// No scene has been loaded yet; the menu comes only at the end of the fifth round.
		Assert.Null(Player.Scene);

		// 211.5 + 14 = 225.5 s passes 5 × 43 = 215 s. By then Diva and DivaOk are saved, the
		// completion text is set, the loading camera shows and MainMenu is loaded.
		Player.Run(14f);
		Assert.Equal(1f, Load.LoadFloat("Diva"));
		Assert.Equal(1f, Load.LoadFloat("DivaOk"));
		Assert.Equal("91.6% Complete", complete.text);
		Assert.True(loadCam.enabled);
		Assert.Null(GameObject.Find("WindowsManager"));
		Assert.Equal("MainMenu", Player.Scene);
	}
}
