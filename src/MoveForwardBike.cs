using UnityEngine;

/// <summary>
/// The player's bike; the sound handlers ignore input once isdeath is set.
/// </summary>
public class MoveForwardBike : MonoBehaviour
{
    public static bool isdeath;
}
