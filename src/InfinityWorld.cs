/*
 * Leapfrogs two terrain pieces forward along z so the road seems endless. A collision with the
 * object named instacollider moves terrian1 130.3 units past terrian2, and one named objcollide
 * moves terrian2 130.3 units past terrian1. The static fields hold the last computed z values and
 * are cleared in Start.
 */
using UnityEngine;

public class InfinityWorld : MonoBehaviour
{

    public Transform terrian1;
    public Transform terrian2;
    public static float i = 0;
    public static float j = 0;

    // Use this for initialization
    void Start()
    {
        i = 0;
        j = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "instacollider")
        {
            print("Name : " + col.gameObject.name);

        }

        if (col.gameObject.name == "instacollider")
        {



            // With terrian2 at z 260, terrian1 moves to z 390.3 and keeps its x and y.
            i = terrian2.gameObject.transform.position.z + 130.3f;
            terrian1.transform.position = new Vector3(terrian1.gameObject.transform.position.x, terrian1.gameObject.transform.position.y, i);



        }

        if (col.gameObject.name == "objcollide")
        {

            print("Name : " + col.gameObject.name);

            j = terrian1.gameObject.transform.position.z + 130.3f;
            terrian2.transform.position = new Vector3(terrian2.gameObject.transform.position.x, terrian2.gameObject.transform.position.y, j);



        }
    }
}
