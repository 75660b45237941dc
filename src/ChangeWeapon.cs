/*
 * Swaps the weapon models on two bone transforms found under this object. Start locates both bones
 * by a recursive name search. Each OnGUI button clears both bones' children and then instantiates
 * one Resources prefab under each bone. GetInstance hands out the first ChangeWeapon found in the
 * scene and caches it.
 */
using UnityEngine;

public class ChangeWeapon : MonoBehaviour 
{
	private static ChangeWeapon instance;
	private Transform wuqidian_you;
	private Transform wuqidian_zuo;
	
	// Use this for initialization
	void Start () 
	{
		// Both lookups run once; if a bone is absent its field stays null.
		wuqidian_you = FindBone (transform,"wuqidian_you");
		wuqidian_zuo = FindBone (transform,"wuqidian_zuo");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public static ChangeWeapon GetInstance()
	{
		// Searches the scene only while the cache is empty; later calls return the stored
		// reference.
		if(null == instance)
			instance = (ChangeWeapon)FindObjectOfType(typeof(ChangeWeapon));
		return instance;
	}
	
	void OnGUI()
	{
		if(GUILayout.Button("剑"))
		{
			// Old weapons are removed before the new ones are added, so each bone holds only the
			// new prefab once the destroys take effect.
			DeleteWeapon(wuqidian_you);
			DeleteWeapon(wuqidian_zuo);
			EquipWeapon("EquipPrefab/Weapon/Weapon_jian",wuqidian_you);
			EquipWeapon("EquipPrefab/Weapon/Weapon_jian",wuqidian_zuo);
		}
		
		if(GUILayout.Button("圆棍"))
		{
			DeleteWeapon(wuqidian_you);
			DeleteWeapon(wuqidian_zuo);
			EquipWeapon("EquipPrefab/Weapon/Weapon_yuangun",wuqidian_you);
			EquipWeapon("EquipPrefab/Weapon/Weapon_yuangun",wuqidian_zuo);
		}
	}
	
		
	 public void EquipWeapon(string path,Transform node)
	{
		GameObject MaterialPrefab =  Resources.Load (path) as GameObject;  
		GameObject go =   GameObject.Instantiate(MaterialPrefab) as GameObject;  
		go.gameObject.transform.parent =node;       
		// Parenting first and then zeroing the local position and rotation snaps the instance onto
		// the bone's origin and orientation.
		go.transform.localPosition = new Vector3(0,0,0);
		go.transform.localRotation = new Quaternion();
	}
	
	
		
	public void DeleteWeapon(Transform node)
	{
		// Object.Destroy takes effect at the end of the frame, so the children being enumerated do
		// not disappear mid-loop.
		foreach(Transform child in node)
		{
            Object.Destroy(child.gameObject);
		}
	}
	
	public Transform FindBone(Transform trans,string name)
	{
		// Depth-first, pre-order search: the node itself is checked before its children, and the
		// first match in child order wins. It returns null when no node in the subtree has the
		// name.
		if(trans.name == name)
			return trans;
		
		for (int i=0; i < trans.childCount; i++) {
			Transform transTemp = FindBone (trans.GetChild (i), name);
			if (null != transTemp) {
				return transTemp;
			}
		}
		return null;
	}
}
