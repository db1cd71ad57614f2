/*
 * Plays the tutorial scene by dragging chains over tiles named HexObject plus a number, by using
 * the bang button and by shaking. It checks that the scenario stage and the tip move on only after
 * the expected moves. Scenario and Tip look up their objects again on every read, so they follow
 * the scene from the latest Start.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static TutorialScenario Scenario { get { return GameObject.Find("TutorialTips").GetComponent<TutorialScenario>(); } }

	static string Tip { get { return GameObject.Find("Tip").GetComponent<UILabel>().text; } }

	static void Start()
	{
		Play.Start();
		// The one-second wait lets the tutorial scene show its first tip before any move.
		Play.Run("load TutorialScene", "wait 1");
	}

	[Fact]
	public void TheTutorialPlaysThroughItsSixStages()
	{
		Start();
		Assert.Equal(Words.firstTip, Tip);
		Play.Run("drag HexObject39 HexObject38 HexObject31", "wait 0.5");
		Assert.Equal(1, Scenario.stage);
		Assert.Equal(Words.secondTip, Tip);
		Play.Run("drag HexObject16 HexObject10 HexObject17 HexObject18 HexObject25", "wait 0.5");
		Assert.Equal(2, Scenario.stage);
		// The five-ball chain leaves a type 10 bonus on its last tile, HexObject25, and the marker
		// sits on it.
		GameObject bonus = GameObject.Find("HexObject25");
		Assert.Equal(10, bonus.GetComponentInChildren<TutorialHexObject>().type);
		Assert.Equal(bonus.transform.position, GameObject.Find("Marker").transform.position);
		// The next chain runs through that bonus tile.
		Play.Run("drag HexObject24 HexObject25 HexObject19", "wait 0.5");
		Assert.Equal(3, Scenario.stage);
		Assert.Equal(Words.fourthTip, Tip);
		// Bang is armed by the button and then aimed at a tile.
		Play.Run("click BangButton", "click HexObject12", "wait 0.5");
		Assert.Equal(4, Scenario.stage);
		Assert.Equal("bang", GlobalVariables.player.sound.lastPlayed.name);
		Play.Run("shake 3 0 0", "wait 0.5");
		Assert.Equal(5, Scenario.stage);
		Assert.Equal(Words.finalTip, Tip);
	}

	[Fact]
	public void WrongChainsLeaveTheStageAsItIs()
	{
		Start();
		// A two-ball chain, and bang and shake used before their stages, all leave stage 0.
		Play.Run("drag HexObject39 HexObject38", "click BangButton", "click HexObject12", "click Shake", "wait 0.5");
		Assert.Equal(0, Scenario.stage);
		// After the first chain, a three-ball chain does not finish stage 1; only the five-ball
		// chain does.
		Play.Run("drag HexObject39 HexObject38 HexObject31", "drag HexObject16 HexObject10 HexObject17", "wait 0.5");
		Assert.Equal(1, Scenario.stage);
		Play.Run("drag HexObject16 HexObject10 HexObject17 HexObject18 HexObject25", "drag HexObject32 HexObject26 HexObject33", "wait 0.5");
		Assert.Equal(2, Scenario.stage);
		Assert.Equal(Words.thirdTip, Tip);
	}

	[Fact]
	public void TheDeviceLanguagePicksTheTextsOrTheFirstListedOne()
	{
		Play.Start("de_DE.UTF-8");
		Play.Run("load TutorialScene", "wait 1");
		Assert.Equal("Mache eine Kombination aus 3 Bällen", Tip);
		Assert.Equal("Weitergeben", GameObject.Find("Skip").GetComponent<UILabel>().text);

		// For sv_SE the test moves PL to the front of the build's language list, and the Polish
		// texts are expected.
		Play.Start("sv_SE.UTF-8", folder => File.WriteAllText(Path.Combine(folder, "BuildParams.json"),
			File.ReadAllText(Path.Combine(folder, "BuildParams.json")).Replace("\"language\": [\"EN\"", "\"language\": [\"PL\"")));
		Play.Run("load TutorialScene", "wait 1");
		Assert.Equal("Połącz trzy kółka i one znikną. ", Tip);
	}
}
