// Stand-ins for the Highlighting System's camera components (namespace HighlightingSystem): HighlightingBase
// with the static list of highlighted objects, and HighlightingMobile, added to the main camera and switched
// on and off by the game. Nothing is drawn, and the game adds no highlighters.
using System.Collections.Generic;
using UnityEngine;

namespace HighlightingSystem
{
    public class HighlightingBase : MonoBehaviour
    {
        public static readonly List<Component> highlighters = new List<Component>();
    }

    public class HighlightingMobile : HighlightingBase
    {
    }
}
