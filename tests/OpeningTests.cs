/*
 * Drives the opening scene through Player commands at the fixed 0.02-second step and checks which
 * textures and buttons the last frame recorded. The assembly attribute turns off parallel test
 * runs because Engine, GUI, Time and Console output are static and shared by every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OpeningTests
{
	[Fact]
	public void SplashGivesWayToMainScreenWhoseTapLoadsTheQuiz()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Player.Start("opening");
		Player.Command("wait 1");
		Assert.Equal(new[] { "splash_garrivan" }, GUI.textures);
		// Times add up from Start, so this check comes three seconds in.
		Player.Command("wait 2");
		Assert.Equal(new[] { "splash_pajak" }, GUI.textures);
		Player.Command("wait 1.5");
		Assert.Contains("bg", GUI.textures);
		Assert.Empty(GUI.buttons);
		Player.Command("wait 1");
		Assert.Contains("chara", GUI.textures);
		Assert.Contains("logo_base", GUI.textures);
		Rect b = Assert.Single(GUI.buttons);
		// A height of 1280 means the button spans the full screen height that Player.Start sets.
		Assert.Equal(1280, b.height);
		Player.Command("click 0");
		Player.Command("wait 1");
		Assert.Contains("scene gameAKA", output.ToString());
	}

	[Fact]
	public void EscapeSkipsTheSplashAndQuitsTheMainScreen()
	{
		Player.Start("opening");
		Player.Command("wait 1");
		Player.Command("esc");
		Assert.False(Engine.quit);
		Assert.Contains("bg", GUI.textures);

		Player.Start("opening");
		Player.Command("wait 6");
		Player.Command("esc");
		Assert.True(Engine.quit);
	}
}
