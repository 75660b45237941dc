/*
 * Static UI helpers grouped into regions. The first group instantiates UI prefabs into a caller's
 * dictionary, switches between the main view and other screens, hides tip overlays, spawns
 * short-lived effects and unloads textures. The second group builds display strings from Config
 * dictionary ids: entry 9000 + quality is placed in front of text and entry 9000 after it. It also
 * handles quality colours, camp names, Chinese numerals for 0 to 10 and item names. SwitchUI calls
 * SetTopBarVisible, so the main view and the top bar are always toggled in opposite directions.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System.Collections.Generic;
using System;


class UIUtility
{

    /// <summary>
    /// Indexed by quality - 1 for qualities 1 to 5. The first four entries use the three-argument
    /// Color constructor, which sets alpha to 1. These values differ from TreasureUtility.GetColor.
    /// </summary>
    private static readonly Color[] QualityColor = {
                      new Color(66f / 255f, 199f / 255, 98f / 255f),
					  new Color(60f / 255f, 193f / 255, 209f / 255f),
					  new Color (202f / 255f, 31f / 255f, 172f / 255f),
					  new Color(1f,140f/255f,0f), 
					  new Color (1f, 0f, 22f / 255f, 1f)
	};




    #region 背景统一处理
    /// <summary>
    /// Loads the prefab, instantiates it and stores it under name. Dictionary.Add throws on a
    /// duplicate name, and a missing resource makes Instantiate fail. LoadPanel is identical.
    /// </summary>
    public static void LoadCommonUI(string path, string name, ref Dictionary<string, GameObject> dic)
    {
        var obj = Resources.Load(path) as GameObject;
        GameObject cahceObj = GameObject.Instantiate(obj) as GameObject;
        dic.Add(name, cahceObj);
    }

    public static void LoadPanel(string path, string name, ref Dictionary<string, GameObject> dic)
    {
        var obj = Resources.Load(path) as GameObject;
        GameObject cahceObj = GameObject.Instantiate(obj) as GameObject;
        dic.Add(name, cahceObj);
    }

    /// <summary>
    /// Shows either the main view or another screen, and shows or hides MainFuncPanel. If
    /// MainFuncPanel is requested but missing, the call falls back to the main view. For example,
    /// SwitchUI(false, true) with MainFuncPanel present hides MainPanel, shows the top bar and
    /// shows MainFuncPanel. If MainFuncPanel is absent, it shows MainPanel and the overlays instead
    /// and hides the top bar.
    /// </summary>
    public static void SwitchUI(bool showMain, bool showMainFunc = false)
    {
        try
        {
            MainFuncPanel mainFunc = UIControl.GetPanel(Panels.MainFuncPanel) as MainFuncPanel;
            if (showMainFunc && null == mainFunc)
            {
                showMainFunc = false;
                showMain = true;
            }

            //显示主界面时，各种对话框只显示了一次就不能再次显示的问题
            if (showMain)
            {

                PanelBase panel = null;
                panel = UIControl.Instance.PanelManager.GetPanel("MainPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("GotItemPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("SysMSGPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("BatchPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("ScrollMSGPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("DressTipPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("FloatWordTipPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("FloatWordExTipPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }
                panel = UIControl.Instance.PanelManager.GetPanel("BigFloatWordTipPanel");
                if (null != panel)
                {
                    panel.Show(true);
                }

                SetTopBarVisible(false);
            }
            else
            {
                // This path has no null check. A missing MainPanel throws and is caught below, and
                // the top bar and MainFuncPanel updates are then skipped.
                UIControl.GetPanel("MainPanel").Hide(true);

                SetTopBarVisible(true);
            }
            if (showMainFunc)
            {
                if (null != mainFunc)
                {
                    mainFunc.Show(true);
                }
            }
            else
            {
                if (null != mainFunc)
                {
                    mainFunc.Hide(true);
                }
            }
        }
        catch (Exception e)
        {
            // Only the stack trace is logged, not the exception message.
            LogManager.Log("UIUtility, SwitchUI Error: " + e.StackTrace, LogType.Error);
        }
    }

    /// <summary>
    /// Hides the same overlays that SwitchUI shows, except MainPanel and ScrollMSGPanel. Missing
    /// panels are skipped.
    /// </summary>
    public static void HideTipsPanel()
    {
        PanelBase panel = null;

        panel = UIControl.Instance.PanelManager.GetPanel("GotItemPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
        panel = UIControl.Instance.PanelManager.GetPanel("SysMSGPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
        panel = UIControl.Instance.PanelManager.GetPanel("BatchPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
        panel = UIControl.Instance.PanelManager.GetPanel("DressTipPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
        panel = UIControl.Instance.PanelManager.GetPanel("FloatWordTipPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
        panel = UIControl.Instance.PanelManager.GetPanel("FloatWordExTipPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
        panel = UIControl.Instance.PanelManager.GetPanel("BigFloatWordTipPanel");
        if (null != panel)
        {
            panel.Hide(true);
        }
    }

    //添加特效
    public static void AddUIEffect(int ResID, Transform trans)
    {
        // Creation is asynchronous. When the callback receives an object, the object is parented
        // under trans, placed at its origin, turned 180 degrees about Y and destroyed 0.9 seconds
        // later. A null result does nothing.
        SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(ResID, new ResourceManager.CreateObjectCallback((int tblId, UnityEngine.Object obj, object param) =>
        {
            if (null != obj)
            {
                GameObject effectObj = obj as GameObject;
                effectObj.transform.parent = trans;
                effectObj.transform.localPosition = new Vector3(0f, 0f, 0f);
                effectObj.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                GameObject.Destroy(effectObj, 0.9f);
            }
        }), null, trans);
    }

    /// <summary>
    /// Acts only when uiObj is a UITexture with a texture. The texture is detached from the widget
    /// before Resources.UnloadAsset runs, so the widget no longer points at the unloaded asset. Any
    /// other type returns without change.
    /// </summary>
    public static void ReleaseUIresource<T>(ref T uiObj)
    {
        if (uiObj == null)
        {
            return;
        }

        if (uiObj is UITexture)
        {
            UITexture texture = uiObj as UITexture;
            if (null == texture.mainTexture)
            {
                return;
            }
            Texture tex = texture.mainTexture;
            texture.mainTexture = null;
            Resources.UnloadAsset(tex);
        }
    }
    #endregion


    #region 获得系统配表里相关字符串
    /// <summary>
    /// 获取装备品质属性词
    /// </summary>
    /// <returns>The eq quality str.</returns>
    /// <param name="quality">Quality.</param>
    public static string GetQualityStr(int quality)
    {
        // Concatenates three entries. For quality 3 these are 9003, 9403 and 9000.
        return string.Format("{0}{1}{2}", Config.GetDictionary(9000 + quality)._CN, Config.GetDictionary(9000 + 400 + quality)._CN, Config.GetDictionary(9000)._CN);
    }

    /// <summary>
    /// 通过品质来装饰一个字符串
    /// </summary>
    /// <returns></returns>
    public static string DecorateByQuality(int quality, string str)
    {
        // Wraps str between entry 9000 + quality and entry 9000. For quality 2 that is 9002, then
        // str, then 9000.
        return string.Format("{0}{1}{2}", Config.GetDictionary(9000 + quality)._CN, str, Config.GetDictionary(9000)._CN);
    }

    /// <summary>
    /// 获取通过品质来编码字符串的头的左半中括号
    /// </summary>
    /// <returns></returns>
    public static string GetQualityLeftColorStr(int quality)
    {
        return Config.GetDictionary(9000 + quality)._CN;
    }

    /// <summary>
    /// 获得品质的绘图颜色
    /// </summary>
    /// <returns>The quality color.</returns>
    /// <param name="quality">Quality.</param>
    public static Color GetQualityColor(int quality)
    {
        // Only qualities 1 to 5 index the table. Any other value returns white, which avoids an
        // out-of-range index.
        if (quality > 0 && quality <= 5)
        {
            return QualityColor[quality - 1];
        }
        return Color.white;
    }

    /// <summary>
    /// Gets the quality color for encode.
    /// </summary>
    /// <param name="quality">Quality.</param>
    public static string GetEncodeColor(int quality)
    {
        // Uses the same ids as TreasureUtility.GetEncodeColor. Values outside 1 to 5 use entry
        // 9001.
        switch (quality)
        {
            case 1: return Config.GetDictionary(9001)._CN;
            case 2: return Config.GetDictionary(9002)._CN;
            case 3: return Config.GetDictionary(9003)._CN;
            case 4: return Config.GetDictionary(9004)._CN;
            case 5: return Config.GetDictionary(9005)._CN;
            default: return Config.GetDictionary(9001)._CN;
        }
    }

    /// <summary>
    /// 获得物品品质的前缀词
    /// </summary>
    /// <returns></returns>
    public static string GetItemColorText(int quality)
    {
        // Entry 9400 + quality for qualities 1 to 5, otherwise 9401.
        switch (quality)
        {
            case 1: return Config.GetDictionary(9401)._CN;
            case 2: return Config.GetDictionary(9402)._CN;
            case 3: return Config.GetDictionary(9403)._CN;
            case 4: return Config.GetDictionary(9404)._CN;
            case 5: return Config.GetDictionary(9405)._CN;
            default: return Config.GetDictionary(9401)._CN;
        }
    }
    public static string GetTreasureColorText(int quality)
    {
        // Entry 9411 + quality for qualities 1 to 5, otherwise 9412.
        switch (quality)
        {
            case 1: return Config.GetDictionary(9412)._CN;
            case 2: return Config.GetDictionary(9413)._CN;
            case 3: return Config.GetDictionary(9414)._CN;
            case 4: return Config.GetDictionary(9415)._CN;
            case 5: return Config.GetDictionary(9416)._CN;
            default: return Config.GetDictionary(9412)._CN;
        }
    }

    /// <summary>
    /// Gets the quality color for encode.
    /// </summary>
    /// <param name="quality">Quality.</param>
    public static string GetEncodeColorForAttr(int quality)
    {
        switch (quality)
        {
            // Literal NGUI-style [RRGGBB] colour tags, not dictionary lookups. Any quality outside
            // 2 to 5 gets white.
            case 1: return "[FFFFFF]";
            case 2: return "[00b5ff]";
            case 3: return "[FF33D1]";
            case 4: return "[FFFF00]";
            case 5: return "[FF8F04]";
            default: return "[FFFFFF]";
        }
    }

    /// <summary>
    /// 根据属性词典id
    /// </summary>
    /// <returns>The by color.</returns>
    /// <param name="str">String.</param>
    /// <param name="dicId">Dic identifier.</param>
    public static string DecorateByColor(string str, int dicId)
    {
        // Same wrapping as DecorateByQuality, but the opening entry is any dictionary id the
        // caller supplies.
        return string.Format("{0}{1}{2}", Config.GetDictionary(dicId)._CN, str, Config.GetDictionary(9000)._CN);
    }

    /// <summary>
    /// 阵营根据id
    /// </summary>
    /// <param name="campId">Camp identifier.</param>
    /// <param name="bColorEncode">If set to <c>true</c> b color encode.</param>
    public static string GetCampNameById(int campId, bool bColorEncode = true)
    {
        string campName = string.Empty;
        Constant constantTab = Config.GetConstant(GameDefines.CampNameIndex);
        if (null != constantTab)
        {
            // constant1 is a comma-separated list indexed by camp id. A missing constant or an
            // out-of-range id returns an empty string. For example, with "A,B,C" and campId 1, the
            // result is "B". With colour on, it is preceded by entry 9022 and followed by "[-]".
            string strTemp = constantTab.constant1;
            string[] nameArray = strTemp.Split(',');
            if (campId >= 0 && campId < nameArray.Length)
            {
                campName = nameArray[campId];
                if (bColorEncode)
                {
                    campName = Config.GetDictionary(9021 + campId)._CN + campName + "[-]";
                }
            }
        }
        return campName;
    }

    /// <summary>
    /// 根据数字返回数字汉字
    /// </summary>
    public static string GetNumberCN(int number)
    {
        // Covers 0 to 10 inclusive, which needs 11 array entries. Any other number, including
        // negatives, gives "?".
        if (number >= 0 && number <= 10)
        {
            string[] numCN = new string[11] { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };
            return numCN[number];
        }
        return "?";
    }

    public static bool IsSoulExpItem(int itemId)
    {
        Item item = Config.GetItem(itemId);
        if (null == item)
        {
            return false;
        }
        // True only for items with type 6 and subType 11. An unknown item id returns false.
        return item.type == 6 && item.subType == 11;
    }
    #endregion

    #region 主面板的状态栏
    //移动状态栏到主面板上
    public static void SetTopBarVisible(bool visible)
    {
        // Only shows or hides the top bar panel and does nothing when that panel is missing.
        PanelBase topBarPanel = UIControl.GetPanel(Panels.TopBarPanel);
        if (null != topBarPanel)
        {
            if (visible)
            {
                topBarPanel.Show(true);
            }
            else
            {
                topBarPanel.Hide(true);
            }
        }
    }
    #endregion

    #region other
    /// <summary>
    /// 添加UI对象
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="obj">Object.</param>
    public static void AddUIChild(Transform parent, GameObject obj)
    {
        // Does nothing unless both arguments are non-null. Position, rotation and scale are all
        // reset locally.
        if (null != obj && null != parent)
        {
            Transform objTrans = obj.transform;
            objTrans.parent = parent.transform;
            objTrans.localPosition = Vector3.zero;
            objTrans.localRotation = Quaternion.identity;
            objTrans.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// 返回一个字符串化的物品名字
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public static string TransferItemName(int itemId)
    {
        string itemName = string.Empty;

        // The three reserved ids return fixed markup strings without a table lookup. Any other id
        // uses the item's configured name, and an unknown id returns an empty string.
        switch (itemId)
        {
            case 100001:
                itemName = "[sys金币sys]";
                break;

            case 100002:
                itemName = "[sys元宝sys]";
                break;
            case 100003:
                itemName = "[sys绑定元宝sys]";
                break;
            default:
                Item item = Config.GetItem(itemId);
                if (null != item)
                {
                    itemName = item.name;
                }
                break;
        }

        return itemName;
    }
    #endregion

}
