/*
 * Two OnGUI buttons call the LZMA Encode and Decode helpers, each passing srcfile and then
 * dstfile.
 */
using UnityEngine;

public class zip_test : MonoBehaviour {
	public string srcfile = "D:\\WEB_HOST\\MLDJ\\ios\\res\\Scene\\CopyScene01.unity3d";
	public string dstfile = "D:\\WEB_HOST\\MLDJ\\ios\\res\\Scene\\CopyScene01.unity3d.zp";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(50,50,100,50),"compress"))
		{
			com.talneria.LzmaCompression.Encode(this.srcfile,this.dstfile);
		}
		if(GUI.Button(new Rect(50,120,100,50),"extract"))
		{
			com.talneria.LzmaCompression.Decode(this.srcfile,this.dstfile);			
		}
	}
}
