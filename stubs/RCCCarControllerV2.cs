// Stand-in for the car-controller asset: only the flag that the scripts set, which the example shows.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public static bool SteeringDraw;
}
