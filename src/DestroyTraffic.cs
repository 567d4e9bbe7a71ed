using UnityEngine;

/// <summary>
/// Removes a traffic vehicle once it comes within distanceFromPlayer of the "DistanceCalculator"
/// object.
/// </summary>
public class DestroyTraffic : MonoBehaviour {
    public Transform player;
    float distP;
    public float distanceFromPlayer=20f;
    // Use this for initialization
    void Start () {
        // GameObject.Find returns null when no such object exists, and .transform on null then
        // throws here.
        player = GameObject.Find("DistanceCalculator").transform;

    }
    private void FixedUpdate()
    {
        if (player != null)
        {
            distP = Vector3.Distance(transform.position, player.transform.position);
        }
        // distP starts at 0, so with no player found the car is destroyed on its first physics
        // step.
        if (distP < distanceFromPlayer)
        {
            print(" Destroy Traffic Working");
            Destroy(this.gameObject);
            // Destroy waits for the frame's end; disabled, no later physics step counts this car again.
            this.enabled = false;
            // Keeps the spawner's shared counter in step, making room under its TotalTraffic cap.
            LaneWiseSpawnTraffic.NoOfVehiclesOnRoad--;
        }
    }
}
