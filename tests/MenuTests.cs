/*
 * Drives the pause menu, the sound settings, leaving the game and level changes by clicks, keys
 * and waits through Play. It then checks the time scale, the scene loaded, the saved settings and
 * the menu objects.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	[Fact]
	public void ThePauseButtonStopsTimeAndCloseStartsIt()
	{
		Board.Start();
		Play.Run("click Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(GameObject.Find("PauseMenu(Clone)"));
		Play.Run("click Close");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("PauseMenu(Clone)"));
	}

	[Fact]
	public void EscapeOpensThePauseMenuAndASecondClickClosesIt()
	{
		Board.Start();
		Play.Run("key Escape");
		Assert.Equal(0f, Time.timeScale);
		Play.Run("wait 1", "click Pause");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("PauseMenu(Clone)"));
	}
}

public class SoundTests
{
	[Fact]
	public void MusicAndVolumesAreSetAndKeptForTheNextRun()
	{
		Board.Start();
		Assert.True(GlobalVariables.player.music.isPlaying);
		Play.Run("click Pause", "click Music", "slide MusicVolume 0.3", "slide SoundVolume 0.6");
		Assert.False(GlobalVariables.player.music.isPlaying);
		Assert.Equal(0.3f, GlobalVariables.player.music.volume);
		Assert.Equal(0.6f, GlobalVariables.player.sound.volume);

		// The second half starts over from MenuScene and checks that the music switch and both
		// volumes come back as they were set above.
		Host.Reset();
		Host.LoadScene("MenuScene");
		Play.Run("wait 0.1", "load GameScene", "click Pause", "wait 0.1");
		Assert.False(GlobalVariables.player.music.isPlaying);
		Assert.True(GameObject.Find("Music").GetComponent<ButtonPressed>().pressed);
		Assert.Equal(0.3f, GameObject.Find("MusicVolume").GetComponent<UIScrollBar>().value);
		Assert.Equal(0.6f, GlobalVariables.player.sVolume);
		Play.Run("click Music");
		Assert.True(GlobalVariables.player.music.isPlaying);
		Assert.Equal(0.3f, GlobalVariables.player.music.volume);
	}
}

public class LeavingTests
{
	[Fact]
	public void TheMenuButtonGoesBackToTheMenuAfterFourTenthsOfASecond()
	{
		Board.Start();
		// At 0.3 s the scene has not yet changed, and at 0.5 s it has, which brackets the four
		// tenths in the test's name.
		Play.Run("click Pause", "click Menu", "wait 0.3");
		Assert.Equal("GameScene", Application.loadedLevelName);
		Play.Run("wait 0.2");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		// Time runs again in the menu, although the pause had stopped it.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EscapeLeavesThePauseMenuAndQuitsTheMenu()
	{
		Board.Start();
		Play.Run("click Pause", "wait 0.1", "key Escape", "wait 0.5");
		Assert.Equal("MenuScene", Application.loadedLevelName);
		Assert.False(Host.quit);
		// In the menu Escape quits, whereas in the pause menu it only went back to the menu.
		Play.Run("key Escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void TheExitButtonQuits()
	{
		Play.Start();
		Play.Run("click Exit");
		Assert.True(Host.quit);
	}
}

public class LevelTests
{
	[Fact]
	public void NextLevelLoadsTheNextLevelWithoutItsButton()
	{
		Board.Start();
		PlayerPrefs.SetInt("levelNum", 4);
		Play.Run("click NextLevel", "wait 0.1");
		// Level 4 goes to 5, and the game scene is loaded again.
		Assert.Equal(5, PlayerPrefs.GetInt("levelNum"));
		Assert.Equal("GameScene", Application.loadedLevelName);
		Assert.Null(GameObject.Find("NextLevel"));
	}

	[Fact]
	public void AfterTheLastLevelPuzzleGoesToTheLevelListAndTimeModeToTheMenu()
	{
		foreach (string mode in new[] { "PUZZLE", "TIME" })
		{
			Board.Start(mode);
			// 27 is taken as the last level: past it, puzzle mode lists the levels and time mode
			// returns to the menu.
			PlayerPrefs.SetInt("levelNum", 27);
			Play.Run("click NextLevel", "wait 0.1");
			Assert.Equal(mode == "PUZZLE" ? "SelectLevelScene" : "MenuScene", Application.loadedLevelName);
		}
	}

	[Fact]
	public void InPuzzleModeTheBoardTakesItsLevelsLayout()
	{
		Play.Start();
		Play.Run("pref GameMode PUZZLE", "pref levelNum 2", "load GameScene", "wait 0.1");
		string[] cells = { "1_4", "1_5", "2_5", "6_5", "7_4", "7_5" };
		// The cells are compared as column_row, in the order in which Host.Components returns the
		// BorderScripts.
		Assert.Equal(cells, Host.Components<BorderScript>().ConvertAll(b => b.column + "_" + b.row).ToArray());
	}
}
