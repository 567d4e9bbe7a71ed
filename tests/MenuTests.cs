using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// MenuScene as the example builds it.
/// </summary>
public class MenuTests : SceneTest
{
    readonly MenuScript menu;
    readonly MenuStoreSoundController sound;

    public MenuTests()
    {
        Application.LoadLevel("MenuScene");
        menu = Program.BuildMenu();
        sound = Program.Find<MenuStoreSoundController>("SoundController");
    }

    [Fact]
    public void TheMenuHandlersOpenTheirPanelsAndPages()
    {
        // Start runs on this frame. A pressed key counts only for the next frame, because
        // RunFrames clears keys at the end of each frame.
        Time.RunFrames(1);
        Input.PressKey(KeyCode.Escape);
        Time.RunFrames(1);
        Assert.True(menu.exitPanel.activeSelf);
        Assert.False(menu.btnPlay.GetComponent<Button>().enabled);
        Assert.False(menu.btnSetting.GetComponent<Button>().enabled);
        menu.NoPress();
        Assert.False(menu.exitPanel.activeSelf);
        Assert.True(menu.btnPlay.GetComponent<Button>().enabled);
        Assert.True(menu.btnSetting.GetComponent<Button>().enabled);

        menu.ExitPress();
        Assert.True(menu.quitMenu.enabled);
        Assert.False(menu.startMenu.enabled || menu.startText.enabled || menu.exitText.enabled);
        menu.pausePress();
        Assert.True(menu.pauseMenu.activeSelf);
        menu.AnimatorSettingBar();
        Assert.True(menu.anim.GetBool("open"));
        menu.AnimatorSettingBar();
        Assert.False(menu.anim.GetBool("open"));

        menu.More();
        menu.RateUs();
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=ExampleStudio", console.ToString());
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.trafficgame", console.ToString());
        menu.StartLevel("Level1NewEnv");
        Assert.Equal("Level1NewEnv", Application.loadedLevelName);
        menu.ExitGame();
        Assert.Contains("Application quit", console.ToString());
    }

    [Fact]
    public void SoundSettingsAreAppliedSavedAndHeard()
    {
        // Set before the first frame so that Start reads them: sound on, music off, so the music
        // volume is 0.
        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.SetInt("Music", 0);
        Time.RunFrames(1);
        AudioSource music = sound.musicController.GetComponent<AudioSource>();
        Assert.Equal(0, music.volume);
        Assert.True(sound.soundOnGO.activeSelf && sound.musicOffGO.activeSelf);
        Assert.False(sound.soundOffGO.activeSelf || sound.musicOnGO.activeSelf);

        // Each click saves at once, so the file shows the value. The on button turns sound off,
        // writing Sound=0.
        sound.SoundOnClicked();
        Assert.Contains("Sound=0", File.ReadAllText("PlayerPrefs.txt"));
        Assert.True(sound.soundOffGO.activeSelf && !sound.soundOnGO.activeSelf);
        sound.SoundOffClicked();
        Assert.Contains("Sound=1", File.ReadAllText("PlayerPrefs.txt"));
        Assert.True(sound.soundOnGO.activeSelf && !sound.soundOffGO.activeSelf);

        sound.MusicOffClicked();
        Assert.Contains("Music=1", File.ReadAllText("PlayerPrefs.txt"));
        Assert.Equal(1, music.volume);
        Assert.True(sound.musicOnGO.activeSelf && !sound.musicOffGO.activeSelf);
        sound.MusicOnClicked();
        Assert.Contains("Music=0", File.ReadAllText("PlayerPrefs.txt"));
        Assert.Equal(0, music.volume);
        Assert.True(sound.musicOffGO.activeSelf && !sound.musicOnGO.activeSelf);

        // Sound is 1 again after SoundOffClicked, and the click plays at the origin with volume 1.
        sound.buttonClickSounds();
        Assert.Contains("Play click at (0, 0, 0), volume 1", console.ToString());
    }

    [Fact]
    public void BikeSoundHandlersIgnoreInputOnceTheBikeIsDead()
    {
        sound.BikeBreakOnSound();
        Assert.True(sound.isBreaked);
        // The field is static, so it stays true after this test within the same process.
        MoveForwardBike.isdeath = true;
        sound.BikeBreakOffSound();
        Assert.True(sound.isBreaked);
    }
}
