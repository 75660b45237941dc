// Stand-in for Simple Waypoint System's WaypointManager (namespace SWS): the register of the scene's paths by
// name, as the game adds and clears them.
using System.Collections.Generic;
using UnityEngine;

namespace SWS
{
    public class WaypointManager : MonoBehaviour
    {
        static readonly Dictionary<string, GameObject> Paths = new Dictionary<string, GameObject>();

        public static void AddPath(GameObject path)
        {
            Paths[path.name] = path;
        }

        public static void Clear()
        {
            Paths.Clear();
        }
    }
}
