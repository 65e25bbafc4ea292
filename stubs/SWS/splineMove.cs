// Stand-in for the waypoint mover of Simple Waypoint System (outside code): no path is followed,
// only whether it moves (enabled) and whether it is paused.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public bool paused;

		/// <summary>Pauses for the given seconds; 0 pauses until Resume.</summary>
		public void Pause(float seconds)
		{
			paused = true;
			if (seconds > 0)
				Invoke("Resume", seconds);
		}

		public void Resume() => paused = false;
	}
}
