/*
 * Component whose OnGUI checks the static isShow flag and which holds scroll and offset fields.
 */
using UnityEngine;

public class ShowLogs : MonoBehaviour {

	public static bool isShow = false;
	Vector2 scrollPosition;
	public int offset = 250;
	void OnGUI()
	{
		if (isShow) {
		}
	}
}
