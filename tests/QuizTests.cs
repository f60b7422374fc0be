/*
 * Plays the quiz scene through Player commands. It reads the game's state from the labels,
 * textures and buttons GUI records and from public fields of game_pajak. Helpers poll in
 * 0.1-second steps until a condition holds, and start a level by clicking its first button. They
 * pick answers by matching the shown question text against soal_aka.xml in the Resources folder
 * beside the tests. Each fact begins with Player.Start, which rebuilds the scene, but a changed
 * Time.deltaTime persists unless restored.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class QuizTests
{
	static game_pajak Game()
	{
		// Engine.Load replaces the component list, so this finds the current scene's behaviour, a
		// new instance after each reload, or null when none is loaded.
		return (game_pajak)Engine.components.Find(c => c is game_pajak);
	}

	// Runs frames until the condition holds, for at most two minutes of game time.
	static void Until(Func<bool> condition)
	{
		// The final assert fails the test if the condition is still false after every step.
		for (int i = 0; i < 1200 && !condition(); i++) Player.Command("wait 0.1");
		Assert.True(condition());
	}

	static void StartLevel(int level)
	{
		Until(() => GUI.labels.Contains("LEVEL " + level));
		Player.Command("click 0");
		Until(() => GUI.buttons.Count >= 4);
	}

	// The row of the shown question's answer, looked up in soal_aka.xml.
	static int Answer()
	{
		XmlDocument soal = new XmlDocument();
		soal.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "soal_aka.xml"));
		foreach (XmlNode n in soal.SelectNodes("//soal"))
			if (GUI.labels.Contains(n.Attributes["soal"].Value)) return int.Parse(n.Attributes["jawaban"].Value) - 1;
		throw new Exception("no question shown");
	}

	static void AnswerRight()
	{
		Player.Command("click " + Answer());
		Player.Command("wait 1");
		// Waits for whatever follows a right answer: the next question's rows, the next level's
		// LEVEL label, or sedang_panning turning non-zero.
		Until(() => GUI.buttons.Count >= 4 || GUI.labels.Exists(l => l.StartsWith("LEVEL")) || Game().sedang_panning != 0);
	}

	static void AnswerWrong()
	{
		// Adding one modulo four always picks another of the four rows, for example answer 3 gives
		// row 0.
		Player.Command("click " + (Answer() + 1) % 4);
	}

	static void PlayLevel(int level)
	{
		StartLevel(level);
		// A level is played through with three right answers.
		for (int i = 0; i < 3; i++) AnswerRight();
	}

	static void Ending()
	{
		Until(() => GUI.labels.Contains("KELUAR") && Game().sudah_score);
	}

	[Fact]
	public void RightAnswersScoreAndLeadToTheNextLevel()
	{
		Player.Start("gameAKA");
		StartLevel(1);
		Assert.Equal(5, GUI.buttons.Count);
		Assert.Contains("0", GUI.labels);
		Player.Command("wait 2");
		Assert.Contains(" 28 ", GUI.labels);
		string first = GUI.labels[0];
		AnswerRight();
		Assert.NotEqual(first, GUI.labels[0]);
		Assert.Contains("1000", GUI.labels);
		AnswerRight();
		AnswerRight();
		StartLevel(2);
		AnswerRight();
		Assert.Contains("5000", GUI.labels);
	}

	[Fact]
	public void RightAnswerAfterTheTimeWarningStillScores()
	{
		Player.Start("gameAKA");
		StartLevel(1);
		Player.Command("wait 22");
		Assert.Contains(" 8 ", GUI.labels);
		AnswerRight();
		Assert.Contains("1000", GUI.labels);
		Assert.Contains(" 30 ", GUI.labels);
	}

	[Fact]
	public void WrongAnswerShowsTheRightRowThenTheSadEndingWithScoreAndTime()
	{
		Player.Start("gameAKA");
		StartLevel(1);
		AnswerRight();
		AnswerWrong();
		Until(() => Game().show_betul > 0);
		Ending();
		Assert.True(Game().wajah_sedih.active);
		Assert.Contains("1000", GUI.labels);
		int i = GUI.labels.IndexOf(":");
		int seconds = (int)Game().total_timer;
		// total_timer is in seconds and is shown as minutes and seconds either side of the colon
		// label, for example 75 gives 01 and 15.
		Assert.Equal((seconds / 60).ToString("00"), GUI.labels[i - 1]);
		Assert.Equal((seconds % 60).ToString("00"), GUI.labels[i + 1]);
		Assert.Contains("ULANGI", GUI.labels);
	}

	[Fact]
	public void TimeoutCountsAsWrong()
	{
		Player.Start("gameAKA");
		StartLevel(1);
		Until(() => Game().show_betul > 0);
		Ending();
		Assert.True(Game().wajah_sedih.active);
		// With no right answer and time run out, these six strings are the only labels drawn, in
		// this order.
		Assert.Equal(new[] { "0", "00", ":", "00", "ULANGI", "KELUAR" }, GUI.labels);
	}

	[Fact]
	public void RemoveTwoTakesTwoWrongRowsOnceALevel()
	{
		Player.Start("gameAKA");
		StartLevel(1);
		int right = Answer();
		Player.Command("click 4");
		Until(() => GUI.buttons.Count == 4);
		Player.Command("wait 1");
		Assert.Contains("gocap_disable", GUI.textures);
		// A row counts as removed when its rect lies wholly off the 850-wide screen, to the left
		// or to the right.
		Assert.Equal(2, GUI.buttons.FindAll(b => b.x >= Screen.width || b.x + b.width <= 0).Count);
		Assert.InRange(GUI.buttons[right].x, 0, Screen.width);
		AnswerRight();
		Assert.Equal(4, GUI.buttons.Count);
		Assert.Contains("gocap_disable", GUI.textures);
		AnswerRight();
		AnswerRight();
		StartLevel(2);
		Assert.Equal(5, GUI.buttons.Count);
		Assert.Contains("gocap_enable", GUI.textures);
	}

	[Fact]
	public void WinningTheLastLevelEndsHappyWithTheScore()
	{
		Player.Start("gameAKA");
		PlayLevel(1);
		PlayLevel(2);
		PlayLevel(3);
		Ending();
		Assert.True(Game().wajah_senang.active);
		Assert.False(Game().wajah_sedih.active);
		Assert.Contains("18000", GUI.labels);
	}

	[Fact]
	public void EndingButtonsPlayAgainAndQuit()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Player.Start("gameAKA");
		game_pajak first = Game();
		StartLevel(1);
		AnswerWrong();
		Ending();
		Player.Command("click 0");
		Player.Command("wait 1");
		Assert.NotSame(first, Game());
		// Splitting on the printed scene line counts how often Build ran for the quiz: once at
		// Start and once after play again.
		Assert.Equal(2, output.ToString().Split("scene gameAKA").Length - 1);
		StartLevel(1);
		AnswerWrong();
		Ending();
		Player.Command("click 1");
		Player.Command("wait 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SlideAndPopupLastTheirDurationAtAnotherFrameRate()
	{
		// Doubling the step halves the frame count, so these checks pass only if the durations are
		// measured in time rather than frames; the finally block restores the 0.02 the other tests
		// expect.
		Time.deltaTime = 0.04f;
		try
		{
			Player.Start("gameAKA");
			Until(() => Game().anim_level[0].siap);
			// The slide must still be running at 0.4 s after it became ready and be finished by
			// 0.6 s.
			Player.Command("wait 0.4");
			Assert.False(Game().anim_level[0].finished);
			Player.Command("wait 0.2");
			Assert.True(Game().anim_level[0].finished);
			Until(() => Game().popup_level.siap);
			Player.Command("wait 1.1");
			Assert.False(Game().popup_level.finished);
			Player.Command("wait 0.2");
			Assert.True(Game().popup_level.finished);
		}
		finally
		{
			Time.deltaTime = 0.02f;
		}
	}

	[Fact]
	public void ShuffleKeepsEachItemOnce()
	{
		Player.Start("gameAKA");
		// The explicit cast wraps the int array in a UnityScript Array, and ToBuiltin turns the
		// shuffled result back into int[].
		int[] items = (int[])Game().shuffle((UnityScript.Lang.Array)new[] { 0, 1, 2, 3, 4, 5, 6, 7 }).ToBuiltin(typeof(int));
		// Sorting undoes the shuffle's order, so equality shows that no item was lost or repeated.
		Array.Sort(items);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, items);
	}
}
