// Stand-in for the car controller of Realistic Car Controller (outside code): driving physics is not
// rebuilt; an empty behaviour whose enabled flag the scripts switch.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour { }
