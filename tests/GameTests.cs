/*
 * Runs Program.Main on scripted input lines and checks its printed output, one action sequence per
 * case. Play puts a MainMenu message ahead of each script and drops the first output line. Scene,
 * time scale, volume and player prefs stay in statics between runs, so cases set volume and the
 * saved position first and later runs see what earlier ones left.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    private static string[] Play(string actions)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("MainMenu\n" + actions));
        Program.Main();
        return output.ToString().Split('\n')[1..];
    }

    [Theory]
    [InlineData("PauseButton", "timeScale 0 volume 1 buttons resume quit musicToggle mainMenu load")]
    [InlineData("PauseButton\nResumeButton", "timeScale 1 volume 1 buttons pause")]
    [InlineData("PauseButton\nMainMenu", "(0, 0) timeScale 1 ")]
    [InlineData("MusicToggle", "volume 0 ", 0.5f)]
    [InlineData("MusicToggle", "volume 1 ", 0f)]
    [InlineData("OnClick", "Sound: click")]
    [InlineData("PlayGame\nmove 5 6\nQiutGame\nMainMenu\nLoadGame", "MainMenu (5, 6) ")]
    [InlineData("PlayGame", "SampleScene (3, 4) ")]
    [InlineData("enter End", "EndScene ")]
    [InlineData("enter NPC", "Conversation opens: NPC")]
    [InlineData("enter NPC\nexit NPC", "Conversation closes")]
    public void EachActionShowsItsResult(string actions, string shown, float volume = 1)
    {
        // The saved (3, 4) is what the PlayGame case expects to see in SampleScene.
        AudioListener.volume = volume;
        PlayerPrefs.SetFloat("PlayerX", 3);
        PlayerPrefs.SetFloat("PlayerY", 4);
        Assert.Contains(Play(actions), line => line.Contains(shown));
    }

    [Fact]
    public void OnlySampleSceneSavesThePositionOnQuit()
    {
        Play("PlayGame\nmove 5 6");
        // The second run stays in MainMenu, so quitting at (7, 8) must leave the (5, 6) the first
        // run left from SampleScene.
        Assert.Contains("The game quits.", Play("move 7 8\nQiutGame"));
        Assert.Equal(new[] { 5f, 6f }, new[] { PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY") });
    }

    [Fact]
    public void OthersThanThePlayerTriggerNothing()
    {
        Play("");
        var output = new StringWriter();
        // Play left Console on its own writer; a fresh one captures only what the untagged
        // stranger's triggers print.
        Console.SetOut(output);
        var stranger = new Collider2D { gameObject = new GameObject() };
        Program.Send(new EndSceneScript(), "OnTriggerEnter2D", stranger);
        Program.Send(new NPCDialogue(), "OnTriggerEnter2D", stranger);
        Program.Send(new NPCDialogue(), "OnTriggerExit2D", stranger);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Empty(output.ToString());
    }
}
