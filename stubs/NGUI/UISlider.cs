// Replaces NGUI's UISlider (the NGUI plug-in is not in this build): a progress bar the user drags.
public class UISlider : UIProgressBar
{
}
