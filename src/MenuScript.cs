/*
 * Drives the main menu. Escape opens an exit panel and disables the play and settings buttons
 * until NoPress restores them. AnimatorSettingBar flips the animator's open flag, and while breath
 * is set, Update drains a radial fill image until it resets to full. Other public methods open
 * store pages, load scenes or quit.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public Canvas quitMenu;
    public Button startText;
    public Button exitText;
    public Canvas startMenu;
    public GameObject pauseMenu;
    public GameObject exitPanel;
    public GameObject btnPlay;
    public GameObject btnSetting;

    bool breath;
    public Image timecicrleimage;
    float drainPerFrame;
    public Animator anim;
    bool open = false;
    public void Awake()
    {
        // Restores normal speed in case the menu was reached while the game had timeScale at 0.
        Time.timeScale = 1f;
        anim.SetBool("open", false);

    }
    void Start()
    {
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
        }
        drainPerFrame = 0.009f;
    }
    void Update()
    {
        // On Android the back button is reported as KeyCode.Escape, so it opens the same exit
        // panel.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            exitPanel.SetActive(true);
            btnPlay.GetComponent<Button>().enabled = false;
            btnSetting.GetComponent<Button>().enabled = false;
        }

        if (breath)
        {
            // Image clamps fillAmount to the range 0 to 1, so repeated steps of 0.009 land exactly
            // on 0 after 112 frames. At 60 frames per second that is about 1.9 seconds, so the
            // drain rate depends on the frame rate.
            if (timecicrleimage.GetComponent<Image>().fillAmount != 0)
            {
                timecicrleimage.GetComponent<Image>().fillAmount = timecicrleimage.GetComponent<Image>().fillAmount - drainPerFrame;
            }
            if (timecicrleimage.GetComponent<Image>().fillAmount == 0)
            {
                breath = false;
                timecicrleimage.GetComponent<Image>().fillAmount = 1;
            }
        }
    }

    public void ExitPress()
    {
        quitMenu.enabled = true;
        startMenu.enabled = false;
        startText.enabled = false;
        exitText.enabled = false;
    }

    public void NoPress()
    {
        exitPanel.SetActive(false);
        btnPlay.GetComponent<Button>().enabled = true;
        btnSetting.GetComponent<Button>().enabled = true;

    }

    public void pausePress()
    {
        pauseMenu.SetActive(true);
    }

    public void btnSettings()
    {
    }
    public void AnimatorSettingBar()
    {
        print("Setting button Is working");
        open = !open;
        anim.SetBool("open", open);
    }
    public void checkButtonClick()
    {
    }

    public void More()
    {
        // Opens an external store page in the browser or store app.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en");
    }

    public void RateUs()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trafficgame");
    }

    public void StartLevel(string levelToStart)
    {
        Application.LoadLevel(levelToStart);
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
