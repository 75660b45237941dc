// Stand-in for Simple Waypoint System's splineMove (namespace SWS): a walker on a path, which the game only
// pauses and resumes; the stand-in keeps that state and moves nothing.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        bool paused;

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
        }
    }
}
