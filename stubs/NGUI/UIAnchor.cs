// Replaces NGUI's UIAnchor (the NGUI plug-in is not in this build): it pins an object to a side of the
// screen. Nothing is drawn, so it keeps its object where it is.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}
