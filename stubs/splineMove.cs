// Stand-in for the SWS waypoint asset's splineMove: a mover along a path, which only is on or off here.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
	}
}
