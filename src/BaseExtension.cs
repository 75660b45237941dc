/*
 * Provides two extension helpers: one returns an existing component of a type or adds one, and the
 * other maps a 1-based slot number to the matching effect array of a skill table row.
 */
using UnityEngine;
/// <summary>
/// GameObject在添加组件的时候什么情况下可以重复
/// 添加了一个扩展方法找到组件
/// </summary>
public static class ComponentEx
{
	/// <summary>
	/// Adds a component only when GetComponent finds none, so repeated calls on the same object
	/// return the same component instead of stacking duplicates.
	/// </summary>
	public static T AddComponentEx<T>(this GameObject obj) where T : Component
	{
		T c = obj.GetComponent<T>();
		if (null == c) c = obj.AddComponent<T>();
		return c;
	}
}

public static class SkillBaseEx_SkillID
{
    public static int[] GetEffectID(this SkillBase SkillTab, int Index)
    {
		// Index values outside 1 to 20 match no case and return null, as does a slot whose array
		// field is itself null.
		int[] ret = null;
		switch (Index)
		{
		case 1: ret = SkillTab.effect1; break;
		case 2: ret = SkillTab.effect2; break;
		case 3: ret = SkillTab.effect3; break;
		case 4: ret = SkillTab.effect4; break;
		case 5: ret = SkillTab.effect5; break;
		case 6: ret = SkillTab.effect6; break;
		case 7: ret = SkillTab.effect7; break;
		case 8: ret = SkillTab.effect8; break;
		case 9: ret = SkillTab.effect9; break;
		case 10: ret = SkillTab.effect10; break;
		case 11: ret = SkillTab.effect11; break;
		case 12: ret = SkillTab.effect12; break;
		case 13: ret = SkillTab.effect13; break;
		case 14: ret = SkillTab.effect14; break;
		case 15: ret = SkillTab.effect15; break;
		case 16: ret = SkillTab.effect16; break;
		case 17: ret = SkillTab.effect17; break;
		case 18: ret = SkillTab.effect18; break;
		case 19: ret = SkillTab.effect19; break;
		case 20: ret = SkillTab.effect20; break;
		}
		return ret;
    }
}
