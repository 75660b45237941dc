/*
 * Parses comma-separated config text into fixed-length int, float or string arrays for the table
 * setters. Each method returns exactly arrLength slots, fills them with the terms in order and
 * pads short input with 0 or an empty string. More terms than arrLength throw
 * IndexOutOfRangeException.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class dbtool
{
	public static int[] GetIntArray(string t, int arrLength)
	{
		int[] termValues = new int[arrLength];
		//去除空格
		if(string.IsNullOrEmpty(t))
		{
			return termValues;
		}
		t = Regex.Replace(t, "^[ \t]*|[ \t]*$ ", " ");
		//存储子指标
		string[] terms = t.Split(',');
		int terLen = terms.Length;
		for(int i = 0; i < terLen; i++){
			// A term that is not an integer makes int.Parse throw FormatException; "3,7" with
			// arrLength 4 gives {3,7,0,0}.
			termValues[i] = int.Parse(terms[i]);
		}

		for(int i = terLen; i < arrLength; i++){
			termValues[i] = 0;
		}

		return termValues;
	}

	public static float[] GetFloatArray(string t, int arrLength)
	{
		// Null or empty gives arrLength zeros; parsing uses the invariant culture's float format.
		float[] termValues = new float[arrLength];
		//去除空格
		if(string.IsNullOrEmpty(t))
		{
			return termValues;
		}
		t = Regex.Replace(t, "^[ \t]*|[ \t]*$ ", " ");
		//存储子指标
		string[] terms = t.Split(',');
		int terLen = terms.Length;
		for(int i = 0; i < terLen; i++){
			termValues[i] = float.Parse(terms[i], System.Globalization.CultureInfo.InvariantCulture);
		}
		
		for(int i = terLen; i < arrLength; i++){
			termValues[i] = 0f;
		}
		
		return termValues;
	}

	//字符串解析为一维数组类型
	public static string[] GetStringArray(string t, int arrLength)
	{
		string[] termValues = new string[arrLength];
		//去除空格
		if(string.IsNullOrEmpty(t))
		{
			// Empty input returns arrLength nulls, while short non-empty input is padded with
			// empty strings below.
			return termValues;
		}
		t = Regex.Replace(t, "^[ \t]*|[ \t]*$", "");
		//存储子指标
		string[] terms = t.Split(',');
		int terLen = terms.Length;
		for(int i = 0; i < terLen; i++){
			termValues[i] = terms[i];
		}
		
		for(int i = terLen; i < arrLength; i++){
			termValues[i] = "";
		}

		return termValues;
	}
}
