using System;
using System.IO;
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
		string machine = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = Path.Combine(machine, "data");
		Application.streamingAssetsPath = Path.Combine(machine, "StreamingAssets");
		Directory.CreateDirectory(Application.streamingAssetsPath);
		foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "StreamingAssets")))
			File.Copy(file, Path.Combine(Application.streamingAssetsPath, Path.GetFileName(file)));
		if (settings != null) settings(Application.streamingAssetsPath);
		MProjectInfo._loaded = MBuildParams._loaded = false;
		GlobalVariables.bangCount = 3;
		GlobalVariables.bangClicked = false;
		Words.SetLocalization("EN");
		Scenes.Register();
		Host.LoadScene("MenuScene");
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
