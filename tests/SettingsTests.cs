/*
 * Checks that starting the game reads the project and build settings files, that a broken file is
 * reported and left unloaded, and that the banner depends on the payment value.
 */
using System.IO;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void TheLoaderReadsBothFilesAndSetsTheLanguage()
	{
		Play.Start("pl_PL.UTF-8");
		Assert.True(MProjectInfo._loaded);
		Assert.True(MBuildParams._loaded);
		Assert.Equal("EN", MBuildParams.language[0]);
		Assert.Equal("Free", MBuildParams.payment);
		Assert.Equal("0", MProjectInfo.bannerPosition.x);
		// The tip is Polish although language[0] is EN, so the device locale picks the texts.
		Assert.Equal("Połącz trzy kółka i one znikną. ", Words.firstTip);
	}

	[Fact]
	public void ABrokenFileIsReportedAndNotMarkedLoaded()
	{
		Play.Start("pl_PL.UTF-8", folder => File.WriteAllText(Path.Combine(folder, "BuildParams.json"), "{ \"bundle\": "));
		Assert.False(MBuildParams._loaded);
		Assert.True(MProjectInfo._loaded);
		Assert.Contains("Error: Can't read", Play.Output.ToString());
		Assert.StartsWith("Perform", Words.firstTip);
	}

	[Fact]
	public void OnlyPaidHidesTheBanner()
	{
		Play.Start();
		Test loader = Play.Find<Test>("Loader");
		Assert.False(loader.hasBanner("Paid"));
		Assert.True(loader.hasBanner("Free"));
		// Only the exact string "Paid" hides the banner, and the check is case-sensitive.
		Assert.True(loader.hasBanner("paid"));
	}
}
