/*
 * Loads and toggles sound and music settings kept in PlayerPrefs under Sound and Music, where 1
 * means on and 0 off, and shows the matching on or off button objects. Start applies each saved
 * setting, if present, to the volume of musicController's AudioSource. Music is applied second, so
 * it sets the final volume. Click handlers save the new value at once, and button clicks play at
 * the Sound value as volume.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuStoreSoundController : MonoBehaviour
{


    public AudioClip btnClickSoundClip;

    public GameObject musicOffGO;
    public GameObject musicOnGO;
    public GameObject soundOffGO;
    public GameObject soundOnGO;
    public GameObject musicController;

    AudioSource bikeaudioNormal;
    bool soundCheck = false;

    public bool isBreaked;

    public int Temp;
    public float pitchThreshold = 0.8f;

    void Awake()
    {

    }




    void Start()
    {
        bikeaudioNormal = musicController.GetComponent<AudioSource>();

        // Without a saved key, the volume and the button objects keep the state they have in the
        // scene.
        if (PlayerPrefs.HasKey("Sound"))
        {
            print("From Start SOUND Value is " + PlayerPrefs.GetInt("Sound"));
            if (PlayerPrefs.GetInt("Sound") == 1)
            {

                bikeaudioNormal.volume = 1;
                soundOffGO.SetActive(false);
                soundOnGO.SetActive(true);
            }
            else
            {
                bikeaudioNormal.volume = 0;
                soundOffGO.SetActive(true);
                soundOnGO.SetActive(false);
            }


        }

        // Runs after the Sound block, so with Sound 1 and Music 0 the volume ends at 0.
        if (PlayerPrefs.HasKey("Music"))
        {
            print("From Start MUSIC Value is " + PlayerPrefs.GetInt("Music"));
            if (PlayerPrefs.GetInt("Music") == 1)
            {
                bikeaudioNormal.volume = 1;
                musicOffGO.SetActive(false);
                musicOnGO.SetActive(true);
            }

            else
            {
                bikeaudioNormal.volume = 0;
                musicOffGO.SetActive(true);
                musicOnGO.SetActive(false);
            }
        }
    }

    // Update is called once per frame

    void Update()
    {
    }

    public void SoundOnClicked()
    {

        // Pressing the "on" button turns sound off. No volume changes here; the saved 0 takes
        // effect through buttonClickSounds.
        PlayerPrefs.SetInt("Sound", 0);
        // Save writes the preference now, so the choice survives the app being killed before a
        // normal quit.
        PlayerPrefs.Save();
        soundOffGO.SetActive(true);
        soundOnGO.SetActive(false);
        print("From SoundOnButton  is " + PlayerPrefs.GetInt("Sound"));
    }

    public void SoundOffClicked()
    {

        PlayerPrefs.SetInt("Sound", 1);
        PlayerPrefs.Save();
        soundOffGO.SetActive(false);
        soundOnGO.SetActive(true);
        print("From SoundOFFButton  is " + PlayerPrefs.GetInt("Sound"));
    }

    public void MusicOnClicked()
    {
        PlayerPrefs.SetInt("Music", 0);
        PlayerPrefs.Save();
        // Unlike the Sound handlers, the music handlers change the volume at once.
        bikeaudioNormal.volume = 0;



        musicOffGO.SetActive(true);
        musicOnGO.SetActive(false);

        print("MusicOnButton  is " + PlayerPrefs.GetInt("Music"));
    }

    public void MusicOffClicked()
    {
        PlayerPrefs.SetInt("Music", 1);
        PlayerPrefs.Save();

        bikeaudioNormal.volume = 1;

        musicOffGO.SetActive(false);
        musicOnGO.SetActive(true);

        print(" MusicOFfButton  is " + PlayerPrefs.GetInt("Music"));
    }


    // Button btn sounds ( EX : button onclick)
    public void buttonClickSounds()
    {
        // The int setting becomes the clip volume, 0 or 1. A missing key reads as 0, so clicks are
        // silent until sound is switched on, and Camera.main must exist.
        AudioSource.PlayClipAtPoint(btnClickSoundClip, Camera.main.transform.position, PlayerPrefs.GetInt("Sound"));


    }


    //Gear Shift Sounds --> Increases Speed

    public void BikeIncreaseSpeedSound()
    {
        // While MoveForwardBike.isdeath is true, soundCheck keeps its previous value.
        if (!MoveForwardBike.isdeath)
        {

            soundCheck = true;
        }

        print("ShiftGear");
    }


    //Decrease Speed btn

    public void BikeDecreaseSpeedSound()
    {
        if (!MoveForwardBike.isdeath)
        {

            soundCheck = false;
        }

    }

    //BikeBreak Onclick

    public void BikeBreakOnSound()
    {
        // Sets isBreaked only while MoveForwardBike.isdeath is false.
        if (!MoveForwardBike.isdeath)
        {

            isBreaked = true;
        }

    }

    public void BikeBreakOffSound()
    {
        if (!MoveForwardBike.isdeath)
        {

            isBreaked = false;

        }

    }

    public void bikeSpeedNormal()
    {
        if (!MoveForwardBike.isdeath)
        {
        }
    }

    public void NitroSoundBike()
    {


    }
}
