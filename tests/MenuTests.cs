/*
 * Drives the menu through Play, booting and then running a Space key and an empty line, and checks
 * what the reports and the MainMenuScript fields show after saved settings and calls by name. Each
 * test but the last runs in this process, where saved settings stay in memory. The last runs the
 * example program twice as separate processes sharing one working folder, so one process writes
 * the settings file and the other reads it.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static MainMenuScript Menu()
	{
		Play.Boot();
		Play.Run("key Space", "");
		return Play.Object("Menu").GetComponent<MainMenuScript>();
	}

	[Fact]
	public void OnlyASavedTrueUnlocksALevel()
	{
		var menu = Menu();
		// Only the exact string True unlocks: Level3 True shows button 3 and hides lock 3, while
		// Level5 true leaves lock 5 shown. islevelLocked reads false, true, true, false for levels
		// 0 to 3.
		Assert.Equal(new[] { "-locked3", "+choseBtn3" }, Play.Run("pref Level3 True", "send Menu LevelCheck").Where(line => line.EndsWith("3")));
		Assert.DoesNotContain("+choseBtn5", Play.Run("pref Level5 true", "send Menu LevelCheck"));
		Assert.True(menu.locked[5].activeSelf);
		Assert.Equal(new[] { false, true, true, false }, menu.islevelLocked.Take(4));
		Assert.True(menu.islevelLocked[5]);
	}

	[Fact]
	public void ClearLeavesOnlyLevelZero()
	{
		var menu = Menu();
		Play.Run("pref Level3 True", "send Menu LevelCheck");
		var cleared = Play.Run("send Menu Clear", "send Menu LevelCheck");
		Assert.Contains("-choseBtn3", cleared);
		// After Clear and a fresh check, only button 0 stays shown, since Level0 is saved as True
		// and the other keys are gone.
		Assert.Equal(new[] { menu.choseBtn[0] }, menu.choseBtn.Where(button => button.activeSelf));
		Assert.Equal("True", PlayerPrefs.GetString("Level0"));
		Assert.Equal("", PlayerPrefs.GetString("Level3"));
	}

	[Fact]
	public void MoreOpensTheStore()
	{
		Menu();
		Assert.Contains(Play.Run("send Menu More"), line => line.StartsWith("log open https://play.google.com/store/apps/developer?id="));
	}

	[Fact]
	public void PlayLevelLoadsTheChosenBuildIndexThroughTheLoadingBar()
	{
		Menu();
		// Expects a quarter more on each frame, 0, 25, 50 and 75 percent, then the scene switch on
		// the fifth frame; build index 3 is Level1_2_1, after splash, menu and Level1_2_0.
		var first = Play.Run("send Menu PlayLevel 3");
		Assert.Equal(3, PlayerPrefs.GetInt("LevelToLoad"));
		Assert.Contains("+loadingImg", first);
		Assert.Contains("text loadingLabel Loading 0%", first);
		Assert.Contains("fill loadingImg 0", first);
		Assert.Equal(new[] { "fill loadingImg 0.25", "text loadingLabel Loading 25%" }, Play.Run(""));
		Assert.Contains("text loadingLabel Loading 50%", Play.Run(""));
		Assert.Contains("fill loadingImg 0.75", Play.Run(""));
		Assert.Equal("scene Level1_2_1", Play.Run("")[0]);
	}

	[Fact]
	public void ProgressSavedInOneRunIsReadBackByTheNext()
	{
		// A fresh temporary folder as working directory, so both runs share a PlayerPrefs.txt that
		// no earlier run wrote.
		var folder = Directory.CreateTempSubdirectory().FullName;
		string Start(string input)
		{
			var start = new ProcessStartInfo("dotnet", "exec " + Path.Combine(System.AppContext.BaseDirectory, "example.dll"))
				{ WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
			using var program = Process.Start(start);
			program.StandardInput.Write(input);
			program.StandardInput.Close();
			string output = program.StandardOutput.ReadToEnd();
			program.WaitForExit();
			return output;
		}
		// The first run sets Level4 but never checks levels again, so no button appears; the
		// program saves when input ends, and the second run shows button 4 on reaching the menu.
		// The newline makes the match cover the whole line.
		Assert.DoesNotContain("+choseBtn4", Start("key Space\n\npref Level4 True\n"));
		Assert.Contains("+choseBtn4\n", Start("key Space\n\n"));
		Directory.Delete(folder, true);
	}
}
