/*
 * Holds data for a chosen copy scene: its ids, difficulty type, item cost map and scene type.
 */
using UnityEngine;
using System.Collections.Generic;

public class CopySceneCache
{
	public int copySceneId;
	public int copyActivityBaseId;
	public int difficultType;
	public Dictionary<int, int> costItemDic = new Dictionary<int, int> ();
	public CopySceneType copySceneType = CopySceneType.Single_Type;
	
	public CopySceneCache ()
	{
	}
}
