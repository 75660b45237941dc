/*
 * Polls an Iupdate updater every frame and shows its progress, current file and any error. The
 * updater's root URL is built from DataManager's resource URL and version. After DoWork reports
 * WR_Done, a go button appears that disposes the updater, destroys this object and invokes
 * _UpdateDone.
 */
using UnityEngine;
using System.IO;
using SHJXCORE;


public class UpdateTest : MonoBehaviour
{
	const string URLver="MLDJ.ver.txt";
	string URLroot;
	
	Iupdate _Updater;
	
	Iupdate.WorkRet _Progress;
	
	bool _DLok = false;
	
	string _BundleFullPath;
	string _ErrorMsg = null;
	
	public delegate void UpdateDone();
	public UpdateDone _UpdateDone;	
	
	// Use this for initialization
	void Start () {
		
		// The root is the resource URL, a slash, then the version; with version 3 it ends in /3.
		URLroot = SHJXCORE.Singleton<DataManager>.Instance.resourceURL+"/"+SHJXCORE.Singleton<DataManager>.Instance.resourceVer.ToString();
		_Updater = Iupdate.Create ();
		_Updater.Init (URLroot, Application.persistentDataPath,false);
	}
	
	// Update is called once per frame
	void Update () {
		_Progress=_Updater.DoWork();
		
		// The last error is kept for display even after ErrorMSG returns to null.
		if(_Updater.ErrorMSG!=null)
		{
		_ErrorMsg = _Updater.ErrorMSG;	
		}
		Debug.Log(_Progress);
		// _DLok latches the first WR_Done so later frames skip this check.
		if (!_DLok)
		{		
		    if (_Progress==Iupdate.WorkRet.WR_Done)
			{   
			    LoadTest ();				
   		   }
		}
	}
	
	void OnGUI()
	{
		GUI.Label (new Rect (50, 0, 500, 50),  Application.persistentDataPath);
		GUI.Label (new Rect (50, 100, 500, 50),  _Progress.ToString());	
		if (_ErrorMsg!=null)
        {
		GUI.Label (new Rect (50, 200, 500, 100), _ErrorMsg);
        }
		 GUI.Label (new Rect (50, 300, 500, 50),  _Updater.CurrentFileURL);	
		 GUI.Label (new Rect (50, 400, 500, 50),  _Updater.CurrentProgress.ToString());	
	
		 if (_DLok)
		{
		    if (GUI.Button (new Rect (150, 100, 100, 50), "go"))
		    { 
			    _Updater.Dispose();
			    Object.Destroy(gameObject);
				if(_UpdateDone!=null)
				{
				  _UpdateDone();
				}
		    }
		}
	}
		
	void LoadTest()
	{
		_DLok = true;
	}
}
