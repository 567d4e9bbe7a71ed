/*
 * Probes sideways from the player vehicle every frame and reacts to pickups it drives through.
 * Update casts two 15-unit rays at height 0.5: one starts 2 units to the right and points right,
 * the other starts 2 units to the left and points left. A left-side hit tagged rayCube writes a
 * fixed string into Text_Score and shows textScore, while other tags only log. OnTriggerEnter
 * turns on three effects for PowerUp1 and turns them off 10 seconds later through a named Invoke;
 * PowerUp2 spawns a shield ahead. Start resets the shared static counters and the time scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AITrafficMoveSelf : MonoBehaviour
{
    /// <summary>
    /// Needs at least three entries, because indices 0 to 2 are switched together and a shorter
    /// array throws IndexOutOfRangeException on pickup.
    /// </summary>
    public GameObject[] PowerUp1_Effects;
    public int TotalTraffic = 30;

    public int Spawningtime = 3;

    public float speed = 0f;
    public GameObject[] trafficprefabs;
    Vector3 ForwardRayCast;
    Vector3 LeftRay;
    Vector3 RightRay;
    public int VehiclesIn = 0;
    /// <summary>
    /// Static, so every instance shares one count and it survives scene reloads unless Start clears
    /// it.
    /// </summary>
    public static int NoOfVehiclesOnRoad;
    public static int NoOfVehiclesOnRoadenemy;
    public GameObject CarBody;
    public Material AfterBomb;
    public Text Text_Speed;
    public GameObject EnemyCar;
    public GameObject[] Bushes_Trees;
    public AudioSource Collision_Sound;
    float Target_Postition = 0;
    public GameObject Explosion;
    bool flag = true;
    Material[] BlackMaterials;
    public AudioSource Boom;
    public GameObject ShieldVehicle;
    public Text Text_Score;
    public AudioSource Beeper;
    bool BeeperFlag = false;
    public Text Text_NearMisses;
    public Text Text_DestanceCoverd;
    public Image Image_Warning;

    public GameObject textScore;

    void Start()
    {
        BeeperFlag = false;
        flag = true;
        // Resetting timeScale to 1 lets a scene reloaded after a pause run at normal speed.
        Time.timeScale = 1;
        NoOfVehiclesOnRoadenemy = 0;
        NoOfVehiclesOnRoad = 0;
        speed = 0;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    private void GameOver()
    {
    }
    void Update()
    {


        // The drawn yellow line has the same origin, direction and 15-unit length as the cast
        // below, and shows only in the editor view.
        Debug.DrawRay(new Vector3(transform.position.x + 2.0f, 0.5f, transform.position.z), Vector3.right * 15f, Color.yellow);
        RaycastHit hitF1;
        // Only the nearest collider within 15 units is reported, and tags are compared as strings,
        // so a hit with any other tag does nothing.
        if (Physics.Raycast(new Vector3(transform.position.x + 2.0f, 0.5f, transform.position.z), Vector3.right, out hitF1, 15f))
        {
            if (hitF1.collider.gameObject.tag == "Traffic")
            {
                print("over take Right is Working Score on Right Show : ");
            }
            if (hitF1.collider.gameObject.tag == "rayCube")
            {
                print("over take : ");
            }
            if (hitF1.collider.gameObject.tag == "TrafficU")
            {
                print("over take : ");
            }
        }
        Debug.DrawRay(new Vector3(transform.position.x - 2.0f, 0.5f, transform.position.z), Vector3.left * 15f, Color.yellow);
        // Reuses hitF1, which the left cast overwrites whenever it hits something.
        if (Physics.Raycast(new Vector3(transform.position.x - 2.0f, 0.5f, transform.position.z), Vector3.left, out hitF1, 15f))
        {
            if (hitF1.collider.gameObject.tag == "Traffic")
            {
                print("over take Left working Score on Left Show Score on Left : ");
            }
            if (hitF1.collider.gameObject.tag == "rayCube")
            {
                // Runs on every frame the left ray stays on the same rayCube, so the text is
                // rewritten and the object re-enabled each frame.
                Text_Score.text = "54555554";
                textScore.SetActive(true);
                print("over take : ");
            }
            if (hitF1.collider.gameObject.tag == "TrafficU")
            {
                print("over take : ");
            }
        }
    }
    private void EnableScoreText()
    {
        textScore.SetActive(true);
    }
    /// <summary>
    /// Ends power-up 1, invoked 10 s after its pickup: the three effects go off again.
    /// </summary>
    void SpeedUpValueChange()
    {
        PowerUp1_Effects[0].SetActive(false);
        PowerUp1_Effects[1].SetActive(false);
        PowerUp1_Effects[2].SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PowerUp1")
        {
            PowerUp1_Effects[0].SetActive(true);
            PowerUp1_Effects[1].SetActive(true);
            PowerUp1_Effects[2].SetActive(true);
            // The method is looked up by name at run time, so renaming SpeedUpValueChange still
            // compiles. Each pickup schedules its own call, so pickups at 0 s and 5 s turn the
            // effects off at 10 s.
            Invoke("SpeedUpValueChange", 10);
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "PowerUp2")
        {
            GameObject Shield = (GameObject)Instantiate(ShieldVehicle, transform.position, Quaternion.identity);
            // The shield is moved to ground height 20 units ahead; a vehicle at (3, 1, 100) puts
            // it at (3, 0, 120).
            Shield.transform.position = new Vector3(transform.position.x, 0, transform.position.z + 20);
            Destroy(other.gameObject);
        }

        if (other.gameObject.tag == "Traffic")
        {
            print("Trigger enter with traffic");
        }
        if (other.gameObject.tag == "TrafficU")
        {
            print("Trigger enter with trafficU");
        }
    }

}
