/*
 * Spawns four lanes of traffic ahead of this object on a timer. Start resets the shared static
 * counters and begins calling VehivleInstantiate by name every 3 seconds. Each call that finds
 * fewer than TotalTraffic vehicles counted places one random prefab per lane at a fixed x, and
 * adds 4 to NoOfVehiclesOnRoad. DestroyTraffic decrements that same static counter as cars are
 * removed, which frees room for the next wave.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LaneWiseSpawnTraffic : MonoBehaviour
{
    public float speed = 0f;
    public GameObject[] trafficprefabsLane1;
    public GameObject[] trafficprefabsLane2;
    public GameObject[] trafficprefabsLane3;
    public GameObject[] trafficprefabsLane4;
    Vector3 ForwardRayCast;
    Vector3 LeftRay;
    Vector3 RightRay;
    public int TotalTraffic;
    public int VehiclesIn = 0;
    public static int NoOfVehiclesOnRoad;
    public static int NoOfVehiclesOnRoadenemy;
    public GameObject EnemyCar;
    private float GapBetweenCars = 100f;
    public int Spawningtime;
    int disForCars;
    int startPosition;
    float IncreaseInGap;
    public bool siren;
    int RangeOfDis;
    float MaxGap;

    
    void Start()
    {
        siren = true;
        // These assignments replace whatever was set in the inspector, so the limit is always 8
        // and the interval 3 seconds.
        TotalTraffic = 8;
        Spawningtime = 3;
        NoOfVehiclesOnRoadenemy = 0;
        NoOfVehiclesOnRoad = 0;
        speed = 0;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The interval is read once here, and the method is found by its string name at run time.
        InvokeRepeating("VehivleInstantiate", Spawningtime, Spawningtime);
    }

    private void FixedUpdate()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }

    void VehivleInstantiate()
    {

        MaxGap = -150f;

        IncreaseInGap = MaxGap / 70f;

        GapBetweenCars = 50f;
        // All inputs are constants, so every call gives the same gap: -150 / 70 ≈ -2.143, times
        // -70 is 150, plus 50 makes 200. Lanes then sit 250, 200, 220 and 250 units ahead.
        GapBetweenCars = GapBetweenCars + (-70f * IncreaseInGap);

        // The limit is checked before 4 are added, so the count can overshoot: at 7 a wave still
        // spawns and the count becomes 11.
        if (NoOfVehiclesOnRoad < TotalTraffic)
        {
            // Each lane array must be non-empty; Random.Range with ints excludes its upper bound,
            // so the index runs from 0 to Length - 1.
            GameObject Body1 = (GameObject)Instantiate(trafficprefabsLane1[UnityEngine.Random.Range(0, trafficprefabsLane1.Length)].gameObject, transform.position, Quaternion.identity);
            Body1.transform.position = new Vector3(-18f, 5f, transform.position.z + GapBetweenCars+50f);
            
            GameObject Body2 = (GameObject)Instantiate(trafficprefabsLane2[UnityEngine.Random.Range(0, trafficprefabsLane2.Length)].gameObject, transform.position, Quaternion.identity);
            Body2.transform.position = new Vector3(-22f, 5f, transform.position.z + GapBetweenCars);
            
            GameObject Body3 = (GameObject)Instantiate(trafficprefabsLane3[UnityEngine.Random.Range(0, trafficprefabsLane3.Length)].gameObject, transform.position, Quaternion.identity);
            Body3.transform.position = new Vector3(-14f, 5f, transform.position.z + GapBetweenCars+20f);

            GameObject Body4 = (GameObject)Instantiate(trafficprefabsLane4[UnityEngine.Random.Range(0, trafficprefabsLane4.Length)].gameObject, transform.position, Quaternion.identity);
            Body4.transform.position = new Vector3(-9f, 5f, transform.position.z + GapBetweenCars+50f);
           
            NoOfVehiclesOnRoad = NoOfVehiclesOnRoad + 4;
        }
    }

    public void Hidden(bool isHidden, int i)
    {
        Renderer[] renderers = this.gameObject.GetComponentsInChildren<Renderer>();

        foreach (Renderer renderer in renderers)
        {
            // Covers renderers on child objects too, so the whole visible model hides or shows
            // together.
            renderer.enabled = !isHidden;
        }
        i++;
        if (i < 5)
        {
            Invoke("Hidden (isHidden,i)", .2f);

        }

    }

    void HideMe()
    {
    }
}
