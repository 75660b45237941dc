/*
 * Returns its argument unchanged; no conversion takes place here.
 */
using UnityEngine;

using System.Collections;

public static class ChineseStringUtility
{
	static Hashtable transform;
	static bool first = true;
	
	public static string ToTraditional(string originalStr)
	{
		return originalStr;
	}
}
