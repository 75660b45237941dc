/*
 * Keeps one lazily created instance that maps names to cached AssetBundle entries. CleanAllCache
 * unloads either every bundle or only those not flagged KeeyInMemory, keeping loaded objects alive
 * through Unload(false), then asks Unity to free unused assets and forces a garbage collection.
 */
using UnityEngine;
using System.Collections.Generic;
using SHJXCORE;

public class BundleResource
{
	const string _ABsuffix = ".assetbundle";//强制的扩展名
	
	private static BundleResource s_Me;
    private bool _IsUsePrefab = true;
	public static BundleResource GetMe(){ if(s_Me==null) s_Me =new BundleResource(); return s_Me; }
	
	/////////////Private---------
	private struct ABinfo
	{
		public AssetBundle	Bundle;
		public int 			LastLoadStamp;
		public uint			TotalHit;
		public bool			KeeyInMemory;//只要场景没变，这个就不能卸载。
	}
	
	private Dictionary<string, ABinfo> _CacheMap = new Dictionary<string, ABinfo>();
	
	private BundleResource()
	{
		_IsUsePrefab = !DebugInfo.UseBundleInEditor;//用Editor的话，固定为，false
	}
	public void	CleanAllCache(bool ForceAll=false)
	{
		if(ForceAll)
		{//外部强制清除的话，否则，会崩溃
			foreach( ABinfo info in _CacheMap.Values )
			{
				info.Bundle.Unload(false);
			}
			_CacheMap.Clear();
		}
		else
		{
			// Despite its name, LiveKeys collects the entries to unload, meaning those not flagged
			// KeeyInMemory. They are gathered first because removing from a Dictionary while
			// enumerating it throws.
			List<string>	LiveKeys = new List<string>();
			foreach(KeyValuePair<string,ABinfo> kv in _CacheMap)
			{
				var info = kv.Value;
				var k = kv.Key;
				if(!info.KeeyInMemory)
					LiveKeys.Add(k);
			}
			foreach(var k in LiveKeys)
			{
				_CacheMap[k].Bundle.Unload(false);
				_CacheMap.Remove(k);
			}
		}
	
		//unload all ab
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
}
