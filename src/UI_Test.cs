/*
 * Debug panel whose three fields drive NoticeInterface: a new-item notice by parsed item id, a
 * system message and a scrolling message.
 */
using UnityEngine;

public class UI_Test : MonoBehaviour
{
	private string strItemID = "103001";
	private string strMSG = "Sys";
	private string strMSG2 = "Scroll";
		
	// Use this for initialization
	void Start ()
	{
		
	}
		
	// Update is called once per frame
	void Update ()
	{
			
	}
		
	void OnGUI()
	{
		strItemID = GUI.TextArea(new Rect(30,400, 50,20),strItemID);
		if(GUI.Button(new Rect(0,400,30,20),"Go"))
		{
			// int.Parse throws on text that is not a whole number.
			int nID = int.Parse(strItemID);
			NoticeInterface.GotNewItemShow(nID);
		}
		
		strMSG = GUI.TextArea(new Rect(30,430, 100,20),strMSG);
		if(GUI.Button(new Rect(0,430,30,20),"MSG"))
		{
			NoticeInterface.SystemMSGShow(strMSG);
		}
		
		strMSG2 = GUI.TextArea(new Rect(30,460, 100,20),strMSG2);
		if(GUI.Button(new Rect(0,460,30,20),"MSG"))
		{
			NoticeInterface.ScrollMSGShow(strMSG2,1);
		}
	}
}
