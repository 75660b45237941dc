/*
 * Builds a name-to-object lookup of a model's bone hierarchy by walking child transforms
 * recursively, then fetches bones from that lookup by name. Mount points with the listed names are
 * skipped. Reaching a rider node discards everything collected so far and restarts collection from
 * that node's subtree.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class UnityTool
{
    public readonly float COLOR_FAC = 0.00390625f;

    public static void BuildBoneMap(Transform parent, Dictionary<string, GameObject> map)
    {
        // Any exception ends the walk without a log, leaving the map holding whatever was added
        // before it.
        try
        {
            for (int i = 0; i < parent.childCount; ++i)
            {
                Transform node = parent.GetChild(i);
                if (null == node)
                {
                    continue;
                }

                // These mount points and their whole subtrees stay out of the map, because
                // continue also skips the recursive call.
                if (
                    node.name == "jiaoxiaguangquandian"
                    || node.name == "zuoshouwuqiguadian"
                    || node.name == "youshouwuqiguadian"
					|| node.name == "beibuchibangguadian001"
					|| node.name == "toudingzhuangtaidian")
                {
                    continue;
                }

                // Clearing before recursing leaves only the bones under the rider node, plus any
                // later siblings that the loop adds after the recursion returns.
                bool isRider = (node.name == "qichengdian");
                if (isRider)
                {
                    Debug.LogError("当前为骑乘状态");
                    map.Clear();
                    BuildBoneMap(node, map);
                }
                else
                {
                    string name = node.gameObject.name;
                    // On a duplicate name the first object stays in the map and the later one is
                    // only logged, but the later one's children are still walked.
                    bool ok = map.ContainsKey(name);
                    if (ok == false)
                    {
                        map.Add(node.gameObject.name, node.gameObject);
                    }
                    else
                    {
                        Debug.LogError("[ERROR]: 重复的文件名");
                    }
                    BuildBoneMap(node, map);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns null when the name is absent from the map.
    /// </summary>
    public static Transform GetBone(string name, Dictionary<string, GameObject> map)
    {
        GameObject node = null;
        if (map.TryGetValue(name, out node))
        {
            return node.transform;
        }
        return null;
    }
}
