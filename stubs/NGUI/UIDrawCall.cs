// Replaces NGUI's UIDrawCall (the NGUI plug-in is not in this build). Nothing is drawn: a panel's draw
// call only keeps the render queue its widgets would be drawn at.
public class UIDrawCall
{
	public int renderQueue = 3000;
}
