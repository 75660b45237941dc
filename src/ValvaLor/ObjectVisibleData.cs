/*
 * Holds one sprite's visibility state between passes: relation bits, operation bits such as the
 * hide offset, and distance to the local player.
 */
using UnityEngine;

namespace ValvaLor
{
    public class ObjectVisibleData
    {
        public int oFlags;
        public int vFlags;
        
        public float distance;
        public ObjectVisibleData()
        {
            Reset();
        }

        public void Reset()
        {
            oFlags = 0;
            vFlags = 0;
            distance = 0f;
        }
    }
}
