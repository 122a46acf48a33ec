// Stand-in for the touch-control asset package's controller (on "CF-FPP"). The scripts only turn
// it on and off, so it holds nothing more than a MonoBehaviour does.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
