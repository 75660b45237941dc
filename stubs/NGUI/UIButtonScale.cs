// Replaces NGUI's UIButtonScale (the NGUI plug-in is not in this build): it scales a button while it
// is pressed or hovered. Nothing is drawn or animated, so it changes nothing.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
}
