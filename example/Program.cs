using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part when the game starts: builds the menu and the level as their scenes
/// would hold them, with the scripts of src/, and runs them through the engine stand-in.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Application.scenesInBuild = new[] { "Loading", "MenuScene", "Level1NewEnv" };
        Application.LoadLevel("MenuScene");
        MenuScript menu = BuildMenu();
        Time.RunFrames(5);
        // The player flips the music toggle, so the next run reads the saved value back.
        MenuStoreSoundController sound = Find<MenuStoreSoundController>("SoundController");
        if (sound.musicOnGO.activeSelf)
        {
            sound.MusicOnClicked();
        }
        else
        {
            sound.MusicOffClicked();
        }
        Console.WriteLine("Menu screen: sound " + (sound.soundOnGO.activeSelf ? "on" : "off") + ", music " + (sound.musicOnGO.activeSelf ? "on" : "off")
            + ", music volume " + sound.musicController.GetComponent<AudioSource>().volume);

        // The Play button.
        menu.StartLevel("Level1NewEnv");
        BuildLevel();
        Time.RunFrames(1750);
        GameController game = Find<GameController>("GameController");
        Console.WriteLine("Level screen: " + game.lblTimer.text + ", health " + Find<HealthBar>("HealthBar")._greenBar.fillAmount
            + ", cars on the road " + LaneWiseSpawnTraffic.NoOfVehiclesOnRoad + ", pause panel " + (game.pausePanel.activeSelf ? "open" : "closed"));
    }

    /// <summary>
    /// MenuScene: the camera, the menu and the sound settings.
    /// </summary>
    public static MenuScript BuildMenu()
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        MenuScript menu = Add<MenuScript>("Menu");
        menu.quitMenu = Add<Canvas>("QuitCanvas");
        menu.quitMenu.enabled = false;
        menu.startMenu = Add<Canvas>("StartCanvas");
        menu.startText = Add<Button>("StartText");
        menu.exitText = Add<Button>("ExitText");
        menu.pauseMenu = Inactive("PauseMenu");
        menu.exitPanel = Inactive("ExitPanel");
        menu.btnPlay = Add<Button>("Play").gameObject;
        menu.btnSetting = Add<Button>("Settings").gameObject;
        menu.anim = Add<Animator>("SettingsBar");
        menu.timecicrleimage = Add<Image>("Circle");

        MenuStoreSoundController sound = Add<MenuStoreSoundController>("SoundController");
        sound.musicOffGO = Inactive("MusicOff");
        sound.musicOnGO = new GameObject("MusicOn");
        sound.soundOffGO = Inactive("SoundOff");
        sound.soundOnGO = new GameObject("SoundOn");
        sound.musicController = Add<AudioSource>("Music").gameObject;
        sound.btnClickSoundClip = new AudioClip { name = "click" };
        return menu;
    }

    /// <summary>
    /// Level1NewEnv: the player, the traffic and its spawner, the road, the health bar and the
    /// level's controller. The DistanceCalculator stands within 20 units of where lane 2's cars
    /// appear, so those are removed and the road is topped up again.
    /// </summary>
    public static void BuildLevel()
    {
        AITrafficMoveSelf player = Add<AITrafficMoveSelf>("Player");
        player.gameObject.AddComponent<Collider>();
        player.transform.position = new Vector3(-14, 0, 0);
        player.Text_Score = Add<Text>("Score");
        player.Text_Speed = Add<Text>("Speed");
        player.Text_NearMisses = Add<Text>("NearMisses");
        player.Text_DestanceCoverd = Add<Text>("DistanceCovered");
        player.textScore = Inactive("TextScore");
        player.PowerUp1_Effects = new[] { Inactive("Effect1"), Inactive("Effect2"), Inactive("Effect3") };
        player.ShieldVehicle = Inactive("ShieldVehicle");

        new GameObject("DistanceCalculator").transform.position = new Vector3(-22, 5, 205);
        LaneWiseSpawnTraffic spawner = Add<LaneWiseSpawnTraffic>("Spawner");
        spawner.transform.position = new Vector3(0, 0, 10);
        spawner.trafficprefabsLane1 = new[] { Car("Car1") };
        spawner.trafficprefabsLane2 = new[] { Car("Car2") };
        spawner.trafficprefabsLane3 = new[] { Car("Car3") };
        spawner.trafficprefabsLane4 = new[] { Car("Car4") };

        InfinityWorld road = Add<InfinityWorld>("Road");
        road.terrian1 = new GameObject("Terrain1").transform;
        road.terrian2 = new GameObject("Terrain2").transform;
        road.terrian2.position = new Vector3(0, 0, 130.3f);

        Add<HealthBar>("HealthBar")._greenBar = Add<Image>("GreenBar");

        GameController game = Add<GameController>("GameController");
        game.pausePanel = Inactive("PausePanel");
        game.lblTimer = Add<Text>("Timer");
        game.lblScore = Add<Text>("ScoreLabel");
    }

    /// <summary>
    /// A car prefab: inactive, so it never runs itself.
    /// </summary>
    static GameObject Car(string name)
    {
        GameObject car = Inactive(name);
        car.tag = "Traffic";
        car.AddComponent<Collider>();
        car.AddComponent<DestroyTraffic>();
        return car;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    public static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
