using UnityEngine;
using Xunit;

/// <summary>
/// Level1NewEnv as the example builds it.
/// </summary>
public class LevelTests : SceneTest
{
    readonly AITrafficMoveSelf player;
    readonly LaneWiseSpawnTraffic spawner;
    readonly GameController game;

    /// <summary>
    /// xUnit makes a new instance for each test, so each test builds its own level and looks its
    /// objects up by name.
    /// </summary>
    public LevelTests()
    {
        Program.BuildLevel();
        player = Program.Find<AITrafficMoveSelf>("Player");
        spawner = Program.Find<LaneWiseSpawnTraffic>("Spawner");
        game = Program.Find<GameController>("GameController");
    }

    [Fact]
    public void OnlyAnOvertakeOnTheLeftShowsTheScore()
    {
        // Centred at y 0.5, the stub's unit cube spans y 0 to 1 and x -4.5 to -3.5, ten units to
        // the right of the player at x -14.
        GameObject rayCube = new GameObject("RayCube") { tag = "rayCube" };
        rayCube.AddComponent<Collider>();
        rayCube.transform.position = new Vector3(-4, 0.5f, 0);
        Time.RunFrames(1);
        Assert.Contains("over take : ", console.ToString());
        Assert.False(player.textScore.activeSelf);

        // Moved to ten units on the player's left; only this side shows the score and the
        // textScore object.
        rayCube.transform.position = new Vector3(-24, 0.5f, 0);
        Time.RunFrames(1);
        Assert.Equal("54555554", player.Text_Score.text);
        Assert.True(player.textScore.activeSelf);
    }

    [Fact]
    public void PowerUp1LastsTenSecondsAndPowerUp2PlacesTheShield()
    {
        // Runs Start before the trigger is sent.
        Time.RunFrames(1);
        player.gameObject.SendMessage("OnTriggerEnter", Pickup("PowerUp1"));
        Time.RunFrames(1);
        // Destroy only queues the object, and it leaves the scene at the end of the frame, so Find
        // is checked after the frame has run.
        Assert.Null(GameObject.Find("PowerUp1"));
        Assert.All(player.PowerUp1_Effects, effect => Assert.True(effect.activeSelf));
        // Counting the frame after the pickup, 1 + 499 frames make 500, which is ten seconds at
        // 0.02 s each.
        Time.RunFrames(499);
        Assert.All(player.PowerUp1_Effects, effect => Assert.False(effect.activeSelf));

        player.gameObject.SendMessage("OnTriggerEnter", Pickup("PowerUp2"));
        Time.RunFrames(1);
        Assert.Null(GameObject.Find("PowerUp2"));
        Vector3 shield = GameObject.Find("ShieldVehicle(Clone)").transform.position;
        // The player at (-14, 0, 0) plus 20 on z.
        Assert.Equal(new Vector3(-14, 0, 20), shield);
    }

    static Collider Pickup(string tag)
    {
        // Named the same as its tag so that Find can show whether it was destroyed.
        GameObject pickup = new GameObject(tag) { tag = tag };
        return pickup.AddComponent<Collider>();
    }

    [Fact]
    public void FourCarsComeEveryThreeSecondsWhileUnderTheCap()
    {
        // 151 frames are 3.02 s, one frame past the first three-second batch.
        Time.RunFrames(151);
        // Lane 2's car at z 210 is 5 units from the DistanceCalculator at (-22, 5, 205), so it is
        // inside the 20-unit removal range.
        Assert.Equal(new Vector3(-18, 5, 260), GameObject.Find("Car1(Clone)").transform.position);
        Assert.Equal(new Vector3(-22, 5, 210), GameObject.Find("Car2(Clone)").transform.position);
        Assert.Equal(new Vector3(-14, 5, 230), GameObject.Find("Car3(Clone)").transform.position);
        Assert.Equal(new Vector3(-9, 5, 260), GameObject.Find("Car4(Clone)").transform.position);

        // Each batch adds four, and lane 2's car is removed a frame later.
        int[] counts = new int[4];
        for (int mark = 0; mark < 4; mark++)
        {
            counts[mark] = LaneWiseSpawnTraffic.NoOfVehiclesOnRoad;
            Time.RunFrames(150);
        }
        // Traced: 4 after the first batch, then 4 - 1 + 4 = 7, then 10, then 10 - 1 = 9, because
        // no batch came at the fourth interval.
        Assert.Equal(new[] { 4, 7, 10, 9 }, counts);
    }

    [Fact]
    public void ACarNearTheDistanceCalculatorIsRemovedAndCounted()
    {
        Time.RunFrames(1);
        // Set to match the two cars added below. The car at z 190 is 15 units from the
        // DistanceCalculator and the one at z 230 is 25, so only the first is removed and the
        // count drops to 1.
        LaneWiseSpawnTraffic.NoOfVehiclesOnRoad = 2;
        GameObject prefab = spawner.trafficprefabsLane2[0];
        Object.Instantiate(prefab, new Vector3(-22, 5, 190), Quaternion.identity);
        Object.Instantiate(prefab, new Vector3(-22, 5, 230), Quaternion.identity);
        Time.RunFrames(1);
        Assert.Equal(1, LaneWiseSpawnTraffic.NoOfVehiclesOnRoad);
        Assert.Equal(230, GameObject.Find("Car2(Clone)").transform.position.z);
    }

    [Fact]
    public void TheRoadSegmentsLeapfrog()
    {
        InfinityWorld road = Program.Find<InfinityWorld>("Road");
        // Runs Start, which sets up the road before any collision.
        Time.RunFrames(1);
        road.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("instacollider") });
        // Terrain1 jumps to 130.3 + 130.3 = 260.6, one segment ahead of Terrain2; the next hit
        // moves Terrain2 to 260.6 + 130.3 = 390.9.
        Assert.Equal(260.6f, road.terrian1.position.z, 3);
        road.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("objcollide") });
        Assert.Equal(390.9f, road.terrian2.position.z, 3);
    }

    [Fact]
    public void HealthDrainsHalfAPointEachFrame()
    {
        Time.RunFrames(10);
        // The fill starts at 1, and ten frames bring it to 0.95, which is 0.005 per frame.
        Assert.Equal(0.95f, Program.Find<HealthBar>("HealthBar")._greenBar.fillAmount, 4);
    }

    [Fact]
    public void TheTimerCountsDownStandsStillWhilePausedAndEnds()
    {
        // 50 frames are one second, so the count has gone from 30 to 29.0.
        Time.RunFrames(50);
        Assert.Equal("Games Ends in 29.0s", game.lblTimer.text);
        game.pausePress();
        Time.RunFrames(1);
        string paused = game.lblTimer.text;
        // While timeScale is 0, deltaTime is 0 and FixedUpdate is skipped, so a hundred frames
        // must leave the text unchanged.
        Time.RunFrames(100);
        Assert.Equal(paused, game.lblTimer.text);

        game.ResumeLevelPause();
        // 960 frames are 19.2 s of game time.
        Time.RunFrames(960);
        Assert.Equal(Color.red, game.lblTimer.color);
        Assert.False(game.pausePanel.activeSelf);
        Time.RunFrames(460);
        Assert.Equal("Time's Up", game.lblTimer.text);
        Assert.True(game.pausePanel.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndAudioAndShowsTheBannerUntilResumed()
    {
        Time.RunFrames(1);
        game.pausePress();
        Time.RunFrames(1);
        AssertPaused(true, "Ads: banner shown at the top");
        game.ResumeLevelPause();
        Time.RunFrames(1);
        AssertPaused(false, "Ads: banner hidden");

        // PauseGame toggles: the first call stops time and the second restores timeScale 1.
        game.PauseGame();
        Time.RunFrames(1);
        Assert.Equal(0, Time.timeScale);
        game.PauseGame();
        Time.RunFrames(1);
        Assert.Equal(1, Time.timeScale);
    }

    void AssertPaused(bool paused, string lastAdCall)
    {
        Assert.Equal(paused ? 0 : 1, Time.timeScale);
        Assert.Equal(paused, AudioListener.pause);
        Assert.Equal(paused, game.pausePanel.activeSelf);
        // Only the last console line counts, so the ad call has to be the last thing printed.
        Assert.EndsWith(lastAdCall, console.ToString().Trim());
    }

    [Fact]
    public void TheLevelFlowLoadsItsScenes()
    {
        // GameController is still in the scene afterwards, and Application.LoadLevel clears every
        // object, so this first call loads nothing.
        game.NextLevelCompleted();
        Assert.Equal("Level1NewEnv", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("GameController"));
        game.SaveScene();
        // Loading is scene 0. Its load empties the scene, but the held game reference keeps
        // working for the handler calls that follow.
        Loads(game.GoToMenu, "Loading");
        Assert.Null(GameObject.Find("GameController"));
        // From Loading the same handler now gives MenuScene, the scene after it in scenesInBuild.
        Loads(game.NextLevelCompleted, "MenuScene");
        Loads(game.LoadScene, "Level1NewEnv");
        Loads(game.MenuLevelCompleted, "MenuScene");
        Loads(game.LoadLevelFailed, "MenuScene");
        Loads(game.LoadLevelCompleted, "MenuScene");
        Loads(() => game.StartLevel("Loading"), "Loading");
        Loads(game.ReloadLevel, "Level1NewEnv");
        game.ExitApplication();
        Assert.Contains("Application quit", console.ToString());
    }

    /// <summary>
    /// Checks only the scene name, because no scene is rebuilt after a load.
    /// </summary>
    static void Loads(System.Action handler, string scene)
    {
        handler();
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void LeavingThePausePanelUnpausesTheAudio()
    {
        Time.RunFrames(1);
        game.pausePress();
        // The reload clears the scene, but the pausePanel reference is still checked, and it must
        // be closed with the audio unpaused.
        game.LoadLevelPause();
        Assert.Equal("Level1NewEnv", Application.loadedLevelName);
        Assert.False(AudioListener.pause);
        Assert.False(game.pausePanel.activeSelf);

        game.pausePress();
        game.GoToMenu();
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void HiddenTurnsTheRenderersOffAndOn()
    {
        // Added on the spawner itself, because the stub's GetComponentsInChildren returns only the
        // object's own components.
        Renderer renderer = spawner.gameObject.AddComponent<Renderer>();
        spawner.Hidden(true, 0);
        Assert.False(renderer.enabled);
        spawner.Hidden(false, 0);
        Assert.True(renderer.enabled);
    }
}
