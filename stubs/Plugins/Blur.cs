// Stand-in for the Blur image effect on the projection camera: only whether it is enabled.
using UnityEngine;

public class Blur : MonoBehaviour
{
}
