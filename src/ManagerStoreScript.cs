using UnityEngine;

/// <summary>
/// Store scene handler; Play has no body, so its button does nothing.
/// </summary>
public class ManagerStoreScript : MonoBehaviour
{


    // Use this for initialization

    private void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Play()
    {
    }
}
