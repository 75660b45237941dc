// Replaces NGUI's TypewriterEffect (the NGUI plug-in is not in this build): it reveals its label's text
// a few characters per second. Nothing is drawn, so the label holds its whole text at once.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;
}
