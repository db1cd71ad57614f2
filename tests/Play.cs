/*
 * Test helpers that start the game in a new temporary folder for each test and drive it with typed
 * commands. Play.Start resets Host and captures its output, and points both data paths at a fresh
 * folder filled from the build's StreamingAssets. It then lets a callback edit those copies,
 * clears the settings flags and loads MenuScene for one frame. Board builds on this to load
 * GameScene and reach balls by index. All of this lives in static state, so tests run one at a
 * time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start does, on a fresh machine, and plays typed commands.</summary>
static class Play
{
	public static StringWriter Output;

	public static void Start(string language = "en_US.UTF-8", Action<string> settings = null)
	{
		Environment.SetEnvironmentVariable("LC_ALL", language);
		Host.Reset();
		Output = new StringWriter();
		Host.output = Output;
		// A folder named with a new GUID on every call keeps files written by one test out of the
		// next.
		string machine = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = Path.Combine(machine, "data");
		Application.streamingAssetsPath = Path.Combine(machine, "StreamingAssets");
		Directory.CreateDirectory(Application.streamingAssetsPath);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "StreamingAssets")))
			File.Copy(file, Path.Combine(Application.streamingAssetsPath, Path.GetFileName(file)));
		// This runs after the copy, so a test can rewrite a settings file before the menu scene
		// reads it.
		if (settings != null) settings(Application.streamingAssetsPath);
		// Without this reset the flags would still hold the previous test's result.
		MProjectInfo._loaded = MBuildParams._loaded = false;
		Screen.width = 720;
		Screen.height = 1280;
		GlobalVariables.bangCount = 3;
		GlobalVariables.bangClicked = false;
		Words.SetLocalization("EN");
		Scenes.Register();
		Host.LoadScene("MenuScene");
		// One frame lets the menu scene do its start-up work before Start returns, and the
		// settings tests check the results straight after.
		Host.Frame();
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines) Commands.Run(line);
	}

	public static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponentInChildren<T>();
	}
}

/// <summary>The game board, as the start builds it.</summary>
static class Board
{
	public static void Start(string gameMode = null)
	{
		Play.Start();
		// The mode is stored before GameScene loads, so it is already set when that scene starts.
		if (gameMode != null) PlayerPrefs.SetString("GameMode", gameMode);
		Play.Run("load GameScene", "wait 0.2");
	}

	public static HexObject Ball(int i) { return Play.Find<HexObject>("Ball" + i); }

	/// <summary>Sets the colour of the given balls, or of every ball when none is given.</summary>
	public static void Rig(int type, params int[] balls)
	{
		// Indices 0 to 48: Rig(2) sets Ball0 through Ball48, all 49 balls, to type 2.
		if (balls.Length == 0) balls = Enumerable.Range(0, 49).ToArray();
		foreach (int i in balls) Ball(i).type = type;
	}

	/// <summary>
	/// Drag(4, 5, 11) runs the single command "drag Ball4 Ball5 Ball11".
	/// </summary>
	public static void Drag(params int[] balls) { Play.Run("drag " + string.Join(" ", balls.Select(i => "Ball" + i))); }

	public static int Score { get { return UnityEngine.Object.FindObjectOfType<BallGenerator>().score; } }

	/// <summary>
	/// A ball counts as hit while its label is enabled.
	/// </summary>
	public static bool Hit(int i) { return Ball(i).GetComponent<UILabel>().enabled; }
}
