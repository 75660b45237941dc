// Replaces NGUI's UIPlaySound (the NGUI plug-in is not in this build): it plays a click sound. The
// sound art is not in this build and nothing is heard.
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
	/// <summary>Plays the sound; headless, nothing is heard.</summary>
	public void Play()
	{
	}
}
