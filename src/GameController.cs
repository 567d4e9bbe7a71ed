/*
 * Runs a level's countdown, pause state and scene changes, and hides or shows banner ads according
 * to a saved preference. While loadtimer is set, Update counts timeleft down, then sets
 * Time.timeScale from the static paused flag. The pause and resume handlers therefore work by
 * flipping that flag rather than setting timeScale themselves. Several of the remaining public
 * methods unpause audio before loading a scene by name or build index, and SaveScene and LoadScene
 * keep a build index in PlayerPrefs.
 */
using UnityEngine;

using UnityEngine.UI;
public class GameController : MonoBehaviour
{
    public static bool globalPaused;
    public GameObject pausePanel;
    public Text lblScore;
    public Text lblTimer;
    int score = 0;
    public int SCORE { get { return score; } }
    float levelTime = 0;
    public bool loadtimer=true;
    public float timeleft = 30;
    /// <summary>
    /// Static, so the value persists across scene loads, which is why Start clears it.
    /// </summary>
    public static bool paused;

    private void Start()
    {
        loadtimer = true ;
        globalPaused = false;
        paused = false;

        // A Removeads value of 0, which is also what GetInt returns when the key is missing, means
        // ads are on, and the banner is hidden when the level starts.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
        }
    }

    private void Update()
    {
        if (loadtimer)
        {
            TimeCounter();
        }
        else
        {
            Time.timeScale = 0;
        }

        // This block runs last each frame, so it decides timeScale: with paused false it ends at 1
        // whatever the loadtimer branch set.
        if (paused)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    void TimeCounter()
    {
        // Time.deltaTime is scaled time, so the countdown stops while timeScale is 0.
        timeleft -= Time.deltaTime;
        // The "f1" format shows one decimal, so 29.53 seconds displays as "Games Ends in 29.5s".
        lblTimer.text = "Games Ends in " + timeleft.ToString("f1") + "s";
        if (timeleft < 10)
        {
            lblTimer.color = Color.red;
        }
        // Nothing here clears loadtimer, so timeleft keeps falling below zero while each frame
        // overwrites the label with "Time's Up".
        if (timeleft < 1)
        {
            lblTimer.text = "Time's Up";
            pausePanel.SetActive(true);
        }
    }

    public void ReloadLevel()
    {
        AudioListener.pause = false;
        Application.LoadLevel("Level1NewEnv");
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
        }
    }

    public void GoToMenu()
    {
        AudioListener.pause = false;
        Application.LoadLevel("Loading");
    }

    public void pausePress()
    {
        paused = true;
        // AudioListener.pause silences all audio until ResumeLevelPause or one of the
        // scene-loading methods sets it back to false.
        AudioListener.pause = true;
        pausePanel.SetActive(true);
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();
            AdsManager.Instance.ShowBannerAtTop();
        }
    }

    public void PauseGame()
    {
        paused = !paused;
    }

    public void SaveScene()
    {
        // Stores the current build index; LoadScene reloads it, and with no saved key GetInt gives
        // 0, the first scene in the build.
        PlayerPrefs.SetInt("CurrentSceneSaved", Application.loadedLevel);
    }

    public void LoadScene()
    {
        Application.LoadLevel(PlayerPrefs.GetInt("CurrentSceneSaved"));
    }

    public void ExitApplication()
    {
        Application.Quit();
    }

    public void LoadLevelPause()
    {
        AudioListener.pause = false;
        pausePanel.SetActive(false);
        Application.LoadLevel(Application.loadedLevel);
    }

    public void ResumeLevelPause()
    {
        paused = false;
        pausePanel.SetActive(false);
        AudioListener.pause = false;
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
        }
    }

    public void LoadLevelFailed()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void LoadLevelCompleted()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void NextLevelCompleted()
    {
        // The bounds check stops a load past the last build index; on the last level nothing
        // loads, but the banner step below still runs.
        if (Application.loadedLevel + 1 < Application.levelCount)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
        }
    }

    public void MenuLevelCompleted()
    {
        AudioListener.pause = false;
        Application.LoadLevel("MenuScene");
    }

    public void StartLevel(string levelToStart)
    {
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
        }
        AudioListener.pause = false;
        Application.LoadLevel(levelToStart);
    }
}
