// Stand-in for the vehicle physics asset's car controller, which is not rebuilt: it only holds the speed it
// reports and the throttle it is given.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
    public float gasInput;
}
