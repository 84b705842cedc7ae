/*
 * Checks the splash timing and the saved-value store. The splash removes Jaki near 2 s, shows
 * BCopy2 near 5 s and loads 1MainMenu near 7 s, storing module 1 only when none is saved. Saved
 * values survive a store reload, and keys never saved read as zero or empty, except colours and
 * positions, which throw.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void SplashRemovesJakiShowsCopyrightAndLoadsTheMenu()
	{
		Obj("Splash", typeof(LoadLevel));
		Obj("Jaki");
		MeshRenderer copy = Comp<MeshRenderer>("BCopy2");
		copy.enabled = false;

		// Run calls add up: the checks fall at 1.9, 2.1, 4.9, 5.1, 6.9 and 7.1 s.
		Player.Run(1.9f);
		Assert.NotNull(GameObject.Find("Jaki"));
		Player.Run(0.2f);
		Assert.Null(GameObject.Find("Jaki"));
		Player.Run(2.8f);
		Assert.False(copy.enabled);
		Player.Run(0.2f);
		Assert.True(copy.enabled);
		Player.Run(1.8f);
		Assert.Null(Player.Scene);
		Player.Run(0.2f);
		Assert.Equal("1MainMenu", Player.Scene);
		Assert.Equal("1", Load.LoadString("module"));
	}

	[Fact]
	public void SplashLeavesAStoredModuleAlone()
	{
		Save.SaveString("module", "2");
		Obj("Splash", typeof(LoadLevel));
		Player.Frame();
		Assert.Equal("2", Load.LoadString("module"));
	}

	[Fact]
	public void SavedValuesComeBackAfterARestart()
	{
		GameObject miku = Obj("miku");
		miku.transform.position = new Vector3(1, 2, 3);
		Save.SaveFloat("f", 1.5f);
		Save.SaveInt("i", 7);
		Save.SaveString("s", "Level02");
		Save.SaveColor("c", new Color(0.25f, 0.5f, 0.75f));
		Save.SavePos("p", miku);

		// Setting PrefsPath to itself is how the test models a restart that reads the store again.
		Player.PrefsPath = Player.PrefsPath;
		miku.transform.position = new Vector3(0, 0, 0);
		Load.LoadPos("p", miku);

		Assert.Equal(1.5f, Load.LoadFloat("f"));
		Assert.Equal(7, Load.LoadInt("i"));
		Assert.Equal("Level02", Load.LoadString("s"));
		Assert.Equal(new Color(0.25f, 0.5f, 0.75f), Load.LoadColor("c"));
		// Positions are compared through ToString, so tiny float differences are not compared.
		Assert.Equal(new Vector3(1, 2, 3).ToString(), miku.transform.position.ToString());
	}

	[Fact]
	public void KeysNeverSavedReadEmptyOrThrow()
	{
		GameObject miku = Obj("miku");
		Vector3 at = miku.transform.position;

		Assert.Equal(0f, Load.LoadFloat("NxtLevel"));
		Assert.Equal(0, Load.LoadInt("Saveparti"));
		Assert.Equal("", Load.LoadString("module"));
		Assert.Throws<KeyNotFoundException>(() => Load.LoadColor("ColorS"));
		Assert.Throws<KeyNotFoundException>(() => Load.LoadPos("CamPos", miku));
		// A failed LoadPos leaves the position unchanged.
		Assert.Equal(at.ToString(), miku.transform.position.ToString());
	}
}
