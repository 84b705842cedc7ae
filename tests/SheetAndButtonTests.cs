/*
 * Covers picking up music sheets and a touch jump button. The sheet test triggers two sheets on
 * Miku and follows the saved counters, the dance flag and the window that Player.Drawn reports
 * over time. The button test checks that the jump button fires the level 3 cannon only while
 * Gigante is 0.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class SheetAndButtonTests : GameTest
{
	[Fact]
	public void SheetPickupSavesDancesShowsItsWindowAndGoes()
	{
		TexturasSheets sheets = Comp<TexturasSheets>("Partituras", typeof(AudioSource));
		sheets.Par1Tex = new Texture { name = "par1" };
		sheets.Par2Tex = new Texture { name = "par2" };
		Animator anim = Miku().GetComponent<Animator>();
		GameObject sheet = Obj("Partitura01", typeof(Partitura01), typeof(BoxCollider), typeof(AudioSource));
		// Trigger colliders, so Enter counts as Miku walking into the sheet.
		sheet.GetComponent<BoxCollider>().isTrigger = true;
		GameObject sheet2 = Obj("Partitura03", typeof(Partitura03), typeof(BoxCollider), typeof(AudioSource));
		sheet2.GetComponent<BoxCollider>().isTrigger = true;
		Player.Frame();

		// The pickup saves PartiCheck01, raises Saveparti to 1 and starts DanceP; DanceP ends and
		// the sheet is destroyed within 3 s.
		Enter(GameObject.Find("miku"), sheet);
		Assert.Equal(1f, Load.LoadFloat("PartiCheck01"));
		Assert.Equal(1, Load.LoadInt("Saveparti"));
		Assert.True(anim.GetBool("DanceP"));
		Player.Frame();
		Assert.Equal("par1", Assert.Single(Player.Drawn).name);

		Player.Run(3f);
		Assert.False(anim.GetBool("DanceP"));
		Assert.Null(GameObject.Find("Partitura01"));

		Enter(GameObject.Find("miku"), sheet2);
		Assert.Equal(2, Load.LoadInt("Saveparti"));
		Player.Frame();
		// The second window waits behind the first: par1 is still drawn, par2 appears after 4 s,
		// and nothing is drawn 7 s later.
		Assert.Equal("par1", Assert.Single(Player.Drawn).name);
		Player.Run(4f);
		Assert.Equal("par2", Assert.Single(Player.Drawn).name);
		Player.Run(7f);
		Assert.Empty(Player.Drawn);
	}

	[Fact]
	public void TouchButtonPressesOnlyAtNormalSize()
	{
		ButtonHandler buttons = Comp<ButtonHandler>("Jump");
		Lvl03G03ShooCanon canon = Comp<Lvl03G03ShooCanon>("CanonBala");
		canon.launchb = Comp<AudioSource>("launch");
		canon.projectile = Comp<Rigidbody>("ball");
		canon.WallBall = Obj("WallBall", typeof(BoxCollider));
		Lvl03G03TSwG03 sw = Comp<Lvl03G03TSwG03>("TSwG03");
		sw.camg0302 = Comp<Camera>("cam2");
		sw.camg0303 = Comp<Camera>("cam3");
		Obj("DualTouchMobileControls3", typeof(Canvas));
		Player.Frame();

		// At giant size the press must not fire the cannon or play its sound.
		Save.SaveFloat("Gigante", 1f);
		buttons.SetDownState("Jump");
		Player.Frame();
		Assert.False(canon.launchb.isPlaying);

		Save.SaveFloat("Gigante", 0f);
		buttons.SetDownState("Jump");
		Player.Frame();
		Assert.True(canon.launchb.isPlaying);
		Assert.False(canon.WallBall.GetComponent<BoxCollider>().enabled);
	}
}
