// Stand-in for the Melee Weapon Trail asset's component (global namespace): whether the trail is in use, which
// the game switches off and back on around its cut scenes. Nothing is drawn.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public bool Use = true;
}
