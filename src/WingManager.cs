/*
 * Keeps the local player's wing state and attaches wing models to characters. SetWingData replaces
 * the level, experience, shown wing and owned-wing dictionary from a server message, then rebuilds
 * the display list. OnWingRaiseup compares the incoming level and experience with the stored
 * values to choose a tip, stores the new values, and then refreshes WingPanel if it is shown. The
 * static EquipWing overloads load a wing model asynchronously and put it on a wing bone or a given
 * transform, replacing what is already there. IsShowRedMark checks the next raise cost against the
 * items held.
 */
using System;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;

/// <summary>
/// Holds the local player's wing level, experience, owned wings and display list, and equips wing
/// models on characters.
/// </summary>
public class WingManager : Singleton<WingManager>
{
	/// <summary>
	/// Starts at -1. SetWingData and OnWingShowChanged set it.
	/// </summary>
	private int showId = -1;
	public int WingShowId
	{
		get
		{
			return showId;
		}
	}

	/// <summary>
	/// Picks the tip branch in OnWingRaiseup. Only 0 and 1 are handled, and any other value shows
	/// no tip.
	/// </summary>
	public int curRaiseType = 0;
	/// <summary>
	/// Because it starts at -1, the first SetWingData sets levelUp for any level other than -1.
	/// </summary>
	private int wingLevel = -1;
	public int WingLevel
	{
		get
		{
			return wingLevel;
		}
	}

	private int exp;
	public int WingExp
	{
		get
		{
			return exp;
		}
	}

	private bool levelUp = false;

    /// <summary>
    /// Maps each owned wing id to the active-time value from the message.
    /// </summary>
    private Dictionary<int, long> wingList = new Dictionary<int, long>();
    public Dictionary<int, long> WingList
	{
		get
		{
			return wingList;
		}
	}

    /// <summary>
    /// The getter returns the live list, so callers see each rebuild made by InitShowWings.
    /// </summary>
    private List<int> showKeys = new List<int>();
    public List<int> ShowKeys
	{
		get
		{
			return showKeys;
		}
	}

    /// <summary>
    /// The levelUp flag stays set until OnWingRaiseup consumes it, so a level change that arrives
    /// before the raise result still triggers the level-up tip.
    /// </summary>
    public void SetWingData(Msg_WingInfo info)
	{
		// Clearing drops wings missing from the new message, and it stops Add from throwing on ids
		// kept from the last sync.
		wingList.Clear();

		showId = info.WingShowId;

		// Once set, the flag is not cleared by a later sync that has the same level. Only
		// OnWingRaiseup resets it.
		if (!levelUp)
		{
			levelUp = wingLevel != info.WingLevel;
        }
        
		wingLevel = info.WingLevel;
		exp = info.WingExp;

        // Assumes wingIdList and activeTimeList each have at least WingCount entries. A duplicate
        // wing id throws in Dictionary.Add.
        for (int i = 0; i < info.WingCount; i++)
		{
			int wingId = info.wingIdList[i];
			long active = info.activeTimeList[i];

			wingList.Add(wingId, active);
		}

        // The display list depends on wingList, so it is rebuilt after every change.
        InitShowWings();
    }

	public void OnWingShowChanged(int wingId)
	{
		Singleton<WingManager>.Instance.showId = wingId;
		WingPanel panel = UIControl.GetPanel<WingPanel>(Panels.WingPanel);
        
		// The panel refreshes only when it is open. Otherwise it reads showId when it is next
		// shown.
		if (null != panel && panel.IsShown)
		{
			panel.OnChangeWingShow();
		}
    }

	public void OnDeleteWing(int wingId)
	{
		// Removing an unknown id does nothing, but the display list is still rebuilt.
		wingList.Remove(wingId);
		InitShowWings();
    }

	/// <summary>
	/// Must run before exp and wingLevel are overwritten at the end: the exp gain is computed from
	/// the old stored WingExp. For example, stored 120 and new 150 gives a tip of 30.
	/// </summary>
	public void OnWingRaiseup(int level, int exp, int doubleCount)
	{
		bool isOpenStart = false;
		// Takes the level-up path when SetWingData flagged a level change or the incoming level is
		// higher than the stored one.
		if (levelUp || wingLevel < level)
		{
			WingBase info = Config.GetWingBase(level);
			// If the level has no config entry, no tip is shown and isOpenStart stays false, but
			// levelUp is still cleared.
			if (info != null)
			{
				string text = string.Empty;

				// Only the text after the last '#' is used as the display name.
				if (info.wingName.Contains("#"))
				{
					// For example, "a#b#c" gives "c".
					text = info.wingName.Substring(info.wingName.LastIndexOf('#') + 1);
				}
				else
				{
					text = info.wingName;
				}

				// This is passed to the panel so it can tell a level-up from a plain experience
				// gain.
				isOpenStart = true;
				// Type 1 always shows success. Type 0 shows a success or critical tip only when
				// doubleCount is 1 or less; larger counts show no tip.
				if (curRaiseType == 1)
				{
					Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateSuccess, -1);
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301811)._CN, text), Color.green);
				}
				else if (curRaiseType == 0)
				{
					if (doubleCount < 1)
					{
						Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateSuccess, -1);
						TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301811)._CN, text), Color.green);
					}
					else if (doubleCount == 1)
					{
						Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.n_Critical, 2);
						TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301812)._CN, text), Color.green);
					}
				}
			}
			levelUp = false;
		}
		else
		{
			int remainExp = exp - Singleton<WingManager>.Instance.WingExp;
			// Type 1 shows the success effect for any doubleCount. The tip text only adds the
			// count when doubleCount is 1 or more.
			if (curRaiseType == 1)
			{
				Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateSuccess, -1);
				if (doubleCount < 1)
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301798)._CN, remainExp), Color.green);
				}
				else
				{
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301799)._CN, doubleCount, remainExp), Color.green);
				}
			}
			else if (curRaiseType == 0)
			{
				// With type 0, a doubleCount above 1 shows neither an effect nor a tip.
				if (doubleCount < 1)
				{
					Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.cultivateSuccess, -1);
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301798)._CN, remainExp), Color.green);
				}
				else if (doubleCount == 1)
				{
					Singleton<UIEffectManager>.Instance.showEffect(UI_effect_Type.n_Critical, 2);
					TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(301800)._CN, remainExp), Color.green);
				}
			}			
		}

		// The parameter exp hides the field, so the field is written through the instance.
		Singleton<WingManager>.Instance.exp = exp;
		Singleton<WingManager>.Instance.wingLevel = level;

		// The panel is notified after the new level and experience are stored, so it reads the
		// updated values.
		WingPanel panel = UIControl.GetPanel<WingPanel>(Panels.WingPanel);
		if (null != panel && panel.IsShown)
		{
			panel.OnWingRaiseup(isOpenStart);
		}
    }

	public void On_TickMin()
	{

	}

	/// <summary>
	/// Owned wings come first, followed by unowned wings from the table that are marked eNormal for
	/// display.
	/// </summary>
	public void InitShowWings()
	{
		showKeys.Clear();

		// Owned ids come first, in the dictionary's enumeration order.
		showKeys.AddRange(Singleton<WingManager>.Instance.WingList.Keys);

		foreach (KeyValuePair<int, WingShow> pair in WingShow.m_dicValues)
		{
			WingShow data = pair.Value;

			// Owned wings are skipped here so that no id appears twice.
			if (!Singleton<WingManager>.Instance.WingList.ContainsKey(pair.Key) && data.isShow == (int)WingDisplayType.eNormal)
			{
				showKeys.Add(pair.Key);
            }
		}
	}

    /// <summary>
    /// Loads a new model only when the model id changes. player.wingId is updated even when the
    /// local player's wing display is turned off and nothing is loaded.
    /// </summary>
    public static void EquipWing(SpritePlayer player, int wingShowTblId, int layer)
    {
        try
        {
            // If player.wingId has no table entry, old is null and the model always loads.
            WingShow old = Config.GetWingShow(player.wingId);
			WingShow newWing = Config.GetWingShow(wingShowTblId);

			if (null == newWing)
			{
				return;
			}

            // If the model id is the same, nothing loads and player.wingId keeps its old value,
            // even when the table id is different.
            if (old == null || old.modelId != newWing.modelId)
            {
                int resId = newWing.modelId;
				player.wingId = wingShowTblId;

				// This applies only to the local player outside the new-player guide. The id is
				// recorded but no model loads while wing display is off.
				if (null != PersonControl.Instance && NewPlayerGuideControl.Instance == null &&
					player == PersonControl.Instance && !RuntimeSettings.ShowWing)
				{
					return;
				}

                // The bone is looked up when the callback runs, not when the request is made, so
                // it finds the character's current skeleton.
                ResourceManager.Instance.CreateGameObjectAsync(resId, delegate(int tblId, UnityEngine.Object obj, object param)
                {
                    if (null != obj)
                    {
                        Transform wingRoot = Utility.FindBone(player.transform, GameUtility.enBone.Bone_Wing);

                        // Existing wings are cleared before the null check, so this call must
                        // accept a null bone.
                        Utility.DeleteObjsChildrenImmediate(wingRoot);

                        // If there is no wing bone, the loaded object is destroyed so it does not
                        // stay loose in the scene.
                        if (null != wingRoot)
                        {
                            GameObject tempObj = obj as GameObject;

                            Utility.EquipWing(wingShowTblId, tempObj, wingRoot, layer, player);
                            tempObj.AddComponent<AnimEventInvalid>();
                            Utility.SetLayer(tempObj.transform, layer);
                        }
                        else
                        {
                            GameObject.Destroy(obj);
                        }
                    }
                }, null, player.transform);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Warning);
        }
    }

    /// <summary>
    /// This overload has no model-id comparison, so every call reloads the model and replaces
    /// existing wing children.
    /// </summary>
    public static void EquipWing(GameObject gameObj, int wingShowTblId, int layer, SpritePlayer player = null)
    {
        WingShow wingShow = Config.GetWingShow(wingShowTblId);
        if (gameObj != null && wingShow != null)
        {
			// The wing id is recorded only when both the object and the player are the local
			// player.
			if (null != PersonControl.Instance && gameObj == (PersonControl.Instance.gameObject) 
				&& null != player && player == PersonControl.Instance)
            {
				player.wingId = wingShowTblId;
            }

			if (null != PersonControl.Instance && NewPlayerGuideControl.Instance == null &&
				gameObj == (PersonControl.Instance.gameObject) && !RuntimeSettings.ShowWing)
			{
				return;
			}

            Transform wingRoot = gameObj.transform;
            int resId = wingShow.modelId;

			// wingRoot is captured here, and the bone search runs under it once loading finishes.
			ResourceManager.Instance.CreateGameObjectAsync(resId, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    Transform leftWingBone = Utility.FindBone(wingRoot, GameUtility.enBone.Bone_Wing);
                    Utility.DeleteObjsChildrenImmediate(leftWingBone);

                    if (null != leftWingBone)
                    {
                        GameObject tempObj = obj as GameObject;

                        Utility.EquipWing(wingShowTblId, tempObj, leftWingBone, layer, player);
                        tempObj.AddComponent<AnimEventInvalid>();

                        Utility.SetLayer(tempObj.transform, layer);
                    }
                    else
                    {
                        GameObject.Destroy(obj);
                    }
                }
            }, null, wingRoot);
        }
    }

    /// <summary>
    /// This overload attaches the model straight to the given transform. It skips the local-player
    /// and wing-display checks.
    /// </summary>
    public static void EquipWing(Transform wingEffectPoint, int wingShowTblId, int layer)
    {
        WingShow wingShow = Config.GetWingShow(wingShowTblId);
        if (wingEffectPoint != null && wingShow != null)
        {
            int resId = wingShow.modelId;
            ResourceManager.Instance.CreateGameObjectAsync(resId, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                if (null != obj)
                {
                    // Old children are removed only after a model has loaded, so a failed load
                    // leaves the current wing in place.
                    Utility.DeleteObjsChildrenImmediate(wingEffectPoint);

                    // The transform may have been destroyed while loading. Unity's null comparison
                    // then reports it as null, and the loaded object is destroyed.
                    if (null != wingEffectPoint)
                    {
                        GameObject tempObj = obj as GameObject;

                        Utility.EquipWing(wingShowTblId, tempObj, wingEffectPoint, layer, null);
                        tempObj.AddComponent<AnimEventInvalid>();

                        Utility.SetLayer(tempObj.transform, layer);
                    }
                    else
                    {
                        GameObject.Destroy(obj);
                    }
                }
            }, null, SingletonObject<GameManager>.Instance.transform);
        }
    }

    //翅膀是否显示小红点
    public static bool IsShowRedMark()
    {
        bool cond = false;
        try
        {
            // Level 0 or the initial -1 never shows the mark.
            if (Singleton<WingManager>.Instance.WingLevel > 0)
            {
                WingBase basicInfo = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel);
                WingBase nextInfo = Config.GetWingBase(Singleton<WingManager>.Instance.WingLevel + 1);

                // If there is no config for the next level, there is nothing left to raise to, so
                // there is no mark.
                if (basicInfo != null && nextInfo != null)
                {
                    // Index 0 of raiseCost is used as the item id and index 1 as the amount
                    // needed. For example, a cost of {id, 5} with 5 held shows the mark.
                    int num = ItemHelper.GetItemCount(basicInfo.raiseCost[0], true);
                    if (num >= basicInfo.raiseCost[1])
                    {
                        cond = true;
                    }
                }
            }
        }
        catch (UnityException e)
        {
            // If an error is logged here, the method returns false.
            LogManager.Log(e.ToString(), LogType.Error);
        }

        return cond;
    }
}
