using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

// Each test starts the example as its own process in a fresh folder, types commands and reads what it prints.
public class GameTests
{
    const string Menu = "wait 10\nwait 10\n";
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own folder and its own
    /// PlayerPrefs.txt.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory().FullName;

    string[] Play(string commands, int? count = null)
    {
        if (count != null)
        {
            // Without a count no file is written, and a file left by an earlier Play in the same
            // test stays.
            File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), "count=" + count);
        }
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using Process game = Process.Start(start);
        game.StandardInput.Write(commands);
        // Closing input ends the game's read loop, so ReadToEnd can return.
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    // The status lines printed after each command, the start's first.
    static string[] Status(string[] output)
    {
        // Drops the other printed lines, such as the OpenURL, StartApp and Quit messages.
        return output.Where(line => line.StartsWith("scene ")).ToArray();
    }

    static string[] Active(string status)
    {
        return status.Split(" | active: ")[1].Split(' ');
    }

    [Fact]
    public void LoadingOpensTheMenuWhoseMainPanelComesUpTenSecondsLater()
    {
        string[] status = Status(Play(Menu));
        Assert.StartsWith("scene 1 | timeScale 1", status[1]);
        Assert.Contains("Loadin", Active(status[1]));
        Assert.Contains("MainPanel", Active(status[2]));
        Assert.DoesNotContain("Loadin", Active(status[2]));
    }

    [Fact]
    public void SavedCountUnlocksThatManyLevelsAndTwentyUnlocksTheSelection()
    {
        string[] active = Active(Status(Play(Menu, 3))[2]);
        Assert.DoesNotContain("Lock1", active);
        Assert.DoesNotContain("Lock3", active);
        Assert.Contains("Lock4", active);
        Assert.Contains("SelectionLock", active);
        Assert.DoesNotContain("SelectionLock", Active(Status(Play(Menu, 20))[2]));
    }

    [Fact]
    public void MenuButtonsSwapPanelsSoundAndQuit()
    {
        // Status lines run as the start, two waits, then one per command up to click more, ten in
        // all. Click yes ends the game before another status.
        string[] output = Play(Menu + "click play\nclick Back\nclick sound_on\nclick sound_off\npress Escape\nclick no\nclick more\nclick yes\nwait 1\n");
        string[] status = Status(output);
        Assert.Contains("Levels", Active(status[3]));
        Assert.DoesNotContain("MainPanel", Active(status[3]));
        Assert.Contains("MainPanel", Active(status[4]));
        Assert.DoesNotContain("Levels", Active(status[4]));
        Assert.Contains("audio paused", status[5]);
        Assert.DoesNotContain("Menu's sound is paused", output);
        Assert.Contains("SoundOff", Active(status[5]));
        Assert.Contains("audio playing", status[6]);
        Assert.Contains("SoundOn", Active(status[6]));
        Assert.Contains("QuitPanel", Active(status[7]));
        Assert.DoesNotContain("QuitPanel", Active(status[8]));
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", output);
        Assert.Equal(10, status.Length);
        Assert.Equal("Application.Quit: the game ends", output[^1]);
    }

    [Fact]
    public void FinishingALevelAboveTheSavedCountSavesOneMore()
    {
        string[] status = Status(Play(Menu + "click play\nclick Level6\nhit FinishLine\n", 3));
        Assert.StartsWith("scene 2 | timeScale 0", status[^1]);
        Assert.Contains("LevelComplete", Active(status[^1]));
        Assert.Equal("count=4", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")).Trim());
        // The folder is reused. Writing count=3 again shows that finishing a level at the count
        // leaves it unchanged.
        Play(Menu + "click play\nclick Level3\nhit FinishLine\n", 3);
        Assert.Equal("count=3", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")).Trim());
    }

    [Fact]
    public void CrashShowsTheFailPanelAfterTwoSeconds()
    {
        string[] status = Status(Play(Menu + "click Level3\nhit Wall\nhit Obstacle\nwait 2\n"));
        Assert.Equal(status[3], status[4]);
        Assert.StartsWith("scene 2 | timeScale 1", status[5]);
        Assert.Contains("Crash", Active(status[5]));
        Assert.StartsWith("scene 2 | timeScale 0", status[6]);
        Assert.DoesNotContain("Crash", Active(status[6]));
        Assert.Contains("LevelFail", Active(status[6]));
    }

    [Fact]
    public void SteeringAndMusicSwitchesFollowTheirObjects()
    {
        string[] status = Status(Play(Menu + "click Level3\nhide Steering\nshow Steering\nshow MusicOff\nhide MusicOff\n"));
        Assert.Contains("steering drawn", status[4]);
        Assert.Contains("steering not drawn", status[5]);
        Assert.Contains("audio paused", status[6]);
        Assert.Contains("audio playing", status[7]);
    }

    [Fact]
    public void BackShowsTheStartAppAdOnceThenQuits()
    {
        // The first Escape prints a status, and the second quits before printing its own, so the
        // quit message comes last.
        string[] output = Play(Menu + "click Level3\npress Escape\npress Escape\nwait 1\n");
        Assert.Contains("StartApp: ad shown on back, asked by BackButton", output);
        Assert.StartsWith("scene 2", output[^2]);
        Assert.Equal("Application.Quit: the game ends", output[^1]);
    }
}
