// Stand-in for the SimpleRpgCamera camera script (global namespace): "intance" (sic) is the live component, or
// null while there is none, which the game tests before moving the hero on a ground tap.
using UnityEngine;

public class SimpleRpgCamera : MonoBehaviour
{
    public static SimpleRpgCamera intance { get; private set; }

    void Awake()
    {
        intance = this;
    }

    void OnDestroy()
    {
        if (intance == this)
            intance = null;
    }
}
