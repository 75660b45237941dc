/*
 * Drives one action button on an item tip. Init stores the item data and an optional chat
 * transform, sets the label text from a lookup array indexed by the button type, and records that
 * type. Clicking then goes through OnSelfClick to one handler per type. Awake must have cached the
 * label before Init runs, because Init writes Label.text. Several handlers close the tip through
 * BagTipsManager once their action is sent or opened.
 */
using UnityEngine;
using SHJXCORE;
using ShjxCore;
using SqlConfig;

public class ItemCellTipsBtn : MonoBehaviour
{
    /// <summary>
    /// Name of the child object that Awake searches under this button to find its UILabel.
    /// </summary>
    const string mTipsBtnLabel = "Label";
    //获取该按钮标签
    private ItemCellTipsBtn.Enum_FunctionBtnType CurrentFunctionBtnType = ItemCellTipsBtn.Enum_FunctionBtnType.INVAILD;

    /// <summary>
    /// Cached in Awake, so Init throws if it is called on a button whose Awake has not run yet.
    /// </summary>
    private UILabel Label;

    /// <summary>
    /// Set by Init and read by the click handlers, which take templateId, itemId, stackCount and
    /// cdTime from it.
    /// </summary>
    private ItemData data;
    /// <summary>
    /// Only read by OnShowState, which reveals this object when the Show button is clicked.
    /// </summary>
    private Transform chatShowTrans;
    
    /// <summary>
    /// The integer value of each member is its index into FunctionBtnTypeLabelArray. For example,
    /// Sale is 2, so it takes the third entry, from dictionary id 1172.
    /// </summary>
    public enum Enum_FunctionBtnType : int
    {
        INVAILD = 0,
        FillIn,
        Sale,
        Show,
        Use,
        BatchUse,
        AllUse,
        LevelUp,    //宝石升级
        Compose,    //合成
        Buy,        //购买
        /// <summary>
        /// Length is 10, the count of the real members, and this matches the ten label entries. It
        /// has no label of its own, so passing it to Init would index past the end of the array.
        /// </summary>
        Length,
    }

    //道具Tips上按钮标签显示对应字典表
    string[] FunctionBtnTypeLabelArray = new string[]
    {
        Config.GetDictionary(1170)._CN,
        Config.GetDictionary(1171)._CN,
        Config.GetDictionary(1172)._CN,
        Config.GetDictionary(1173)._CN,
        Config.GetDictionary(1174)._CN,
        Config.GetDictionary(1175)._CN,
        Config.GetDictionary(1176)._CN,
        Config.GetDictionary(1177)._CN,
        Config.GetDictionary(1178)._CN,
        Config.GetDictionary(1179)._CN
    };
    /// <summary>
    /// Awake runs before Start and before any outside Init call on an active object, so the label
    /// is ready for Init.
    /// </summary>
    void Awake()
    {
        Label = transform.FindChild(mTipsBtnLabel).GetComponent<UILabel>();
    }

    void Start()
    {
        // Uses += so that other click listeners on the same GameObject are kept.
        UIEventListener.Get(gameObject).onClick += OnSelfClick;
    }

    /// <summary>
    /// 初始化按钮上的标签值，以及标记按钮属于哪种状态
    /// </summary>
    /// <param name="btnType"></param>
    public void Init(Enum_FunctionBtnType btnType , ItemData data , Transform chatShowTrans = null)
    {
        this.data = data;
        this.chatShowTrans = chatShowTrans;
        // Looks up the label by the enum's integer value, for example BatchUse (5) takes the sixth
        // entry, from dictionary id 1175.
        Label.text = FunctionBtnTypeLabelArray[(int)btnType];
        CurrentFunctionBtnType = btnType;
    }

    /// <summary>
    /// 按钮点击事件
    /// </summary>
    /// <param name="button"></param>
    private void OnSelfClick(GameObject button)
    {
        // Routes the click by the type stored in Init; INVAILD and any unknown value do nothing.
        switch (CurrentFunctionBtnType)
        {
            case ItemCellTipsBtn.Enum_FunctionBtnType.FillIn:
                OnFillInState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.Sale:
                OnSaleState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.Show:
                OnShowState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.Use:
                // An item that IsSoulExpItem reports on opens the count picker here instead of
                // being used once.
                if(UIUtility.IsSoulExpItem(data.templateId))
                {
                    OnBatchUseState();
                }
                else
                {
                    OnUseState();
                }
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.BatchUse: 
                OnBatchUseState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.AllUse: 
                OnAllUseState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.LevelUp: 
                OnLevelUpState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.Compose:
                OnComposeState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.Buy: 
                OnBuyState(); 
                break;
            case ItemCellTipsBtn.Enum_FunctionBtnType.INVAILD:
            default:
                break;
        }
    }
    /// <summary>
    /// 将­宝石镶嵌到角色装备上
    /// </summary>
    private void OnFillInState()
    {
        // The static flag is set before the tip is closed and the role panel unloaded, and only
        // then is the gem tab of the equipment panel opened.
        EquipPanel.FromRolePanel = true;
        BagTipsManager.Instance.OnDestoryTipsObj(true);
        if(null != UIControl.GetPanel(Panels.RolePanel))
        {
            UIControl.GetPanel(Panels.RolePanel).UnLoad(Panels.RolePanel);
        }
        
        OpenUIFuncUtil.Instance.OpenEquipOptPanel(EquipSmelterType.Gem);
    }

    /// <summary>
    /// 出售道具给系统
    /// </summary>
    private void OnSaleState()
    {
        // The template is needed for the item name in the confirm text; with no template, no
        // dialog appears, but the tip is still closed below.
        Item item = Config.GetItem(data.templateId);
        if (item != null)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(4028)._CN, item.name),
                            ConfirmTipsType.Cancel_Ok_Button, () =>
                            {
                                // Runs only when OK is pressed, and sells the whole stack by
                                // reading data.itemId and data.stackCount at that moment.
                                BagManager.Instance.SendSaleItemMsg(data.itemId, data.stackCount);

                            }, null);
        }
        // The tip closes right away, independent of the confirm dialog, which waits on its own for
        // the player's answer.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }
    /// <summary>
    /// 显示选中道具到聊天框中
    /// </summary>
    private void OnShowState()
    {
        // With no chat transform given to Init nothing happens, and the tip stays open.
        if (null != chatShowTrans)
        {
            NGUITools.SetActive(chatShowTrans.gameObject, true);
        }
    }
    /// <summary>
    /// 使用道具：包子，药品
    /// </summary>
    private void OnUseState()
    {
        // An item still on cooldown (cdTime above 0) shows a red float warning and is not used.
        if (null != data && data.cdTime > 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4029)._CN, Color.red, 0);
            return;
        }
        Item item = Config.GetItem(data.templateId);
        // A usable compose item is not consumed here; instead the player is sent toward the NPC
        // whose id getTreasureId returns.
        if (item != null && item.type == (int)ItemDef.ItemType.USEABLE_COMPOSE)
        {
            int id = item.getTreasureId();
            if (id > 0)
            {
                Vector3 pos = DConfig.GetNpcPos(id);
                SceneNpcInfo scnInfo = Config.GetSceneNpcInfo(id);
                if (scnInfo != null)
                {
                    // Path-finds from the current scene to the NPC's scene, targeting its npcId;
                    // with no scene NPC record nothing happens.
                    MinPathFinding.Instance.FindWay(SceneManager.Instance.CurrentSceneID, scnInfo.sceneId, PathFindingType.CNpc, 0, scnInfo.npcId, Vector3.zero);
                }
            }
            else
            {
                Debug.Log(string.Format("[可合成且可使用道具]ID : {0}, getTreasureId() == 0 无法寻路进行使用", data.templateId));
            }
        }
        else
        {
            // Every other item type plays its use sound first, then is used through ItemHelper.
            ItemHelper.PlayUseItemSound(data);
            ItemHelper.UseItem(data, true);
        }
    }
    /// <summary>
    /// 批量使用道具
    /// </summary>
    private void OnBatchUseState()
    {
        // The count picker is created as a sibling of this button under the same parent, then
        // raised to the higher UI layer so it draws above the tip.
        GameObject parent = transform.parent.gameObject;
        GameObject prefab = Resources.Load(Panels.ItemCountSelectPanel) as GameObject;
        GameObject go = NGUITools.AddChild(parent, prefab);
        UIControl.Instance.SetHigherUILayer(go, go.transform);
        ItemCountSelectPanel itemCount = go.GetComponent<ItemCountSelectPanel>();
        if (null != itemCount)
        {
            itemCount.Init(data);
        }
    }
    /// <summary>
    /// 一次性使用该类型的所有道具
    /// </summary>
    private void OnAllUseState()
    {
        // Sends the full stack count in a single use message, so the whole stack is used at once.
        BagManager.Instance.SendUseItemMsg(data.itemId, data.stackCount);
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }
    /// <summary>
    /// 宝石升级
    /// </summary>
    private void OnLevelUpState()
    {
        // Hands the whole item data to GemManager, then closes the tip.
        GemManager.Instance.GemLevelUp(data);
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }
    /// <summary>
    /// 道具合成
    /// </summary>
    private void OnComposeState()
    {
        // Each guard below returns silently and leaves the tip open; only a level that is too low
        // gives the player a message.
        Item item = Config.GetItem(data.templateId);

        if (item == null)
        {
            return;
        }
        if (PersonControl.Instance.level < item.level)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4030)._CN, Color.red, 0);
            return;
        }
        if (item.type != (int)ItemDef.ItemType.COMPOSE
             && item.type != (int)ItemDef.ItemType.GEM)
        {
            return;
        }

        // Past the check above the type is COMPOSE or GEM, so in effect this rejects only a
        // composeId of 0 or less.
        if ((item.type == (int)ItemDef.ItemType.COMPOSE
            || item.type == (int)ItemDef.ItemType.GEM) && item.composeId <= 0)
        {
            return;
        }

        ItemSynthesis synthesis = Config.GetItemSynthesis(item.composeId);
        if (synthesis == null)
        {
            return;
        }

        // The first entry of composeItem is taken as the product item; a missing template stops
        // here.
        Item composenedItem = Config.GetItem(synthesis.composeItem[0]);
        if (composenedItem == null)
        {
            return;
        }
        //生成合成材料字符串
        string composeMaterialString = string.Format(Config.GetDictionary(9571)._CN, composenedItem.name);
        //生成已激活的合成材料字符串
        string[] activeComposeMaterialStringArray = new string[]
        {
            string.Empty,
            string.Empty,
            string.Empty,
        };
        //生成未激活的合成材料字符串
        string[] disActiveComposeMaterialStringArray = new string[]
        {
            string.Empty,
            string.Empty,
            string.Empty,
        };
        // Checks material slots 1 to 3 in order; each call reports whether that slot is satisfied
        // and fills its active and inactive text through out parameters.
        bool[] isActiveComposeMaterialStringArray = new bool[]
        {
            ItemHelper.CheckComposeMaterial(synthesis,1,out activeComposeMaterialStringArray[0],out disActiveComposeMaterialStringArray[0]),
            ItemHelper.CheckComposeMaterial(synthesis,2,out activeComposeMaterialStringArray[1],out disActiveComposeMaterialStringArray[1]),
            ItemHelper.CheckComposeMaterial(synthesis,3,out activeComposeMaterialStringArray[2],out disActiveComposeMaterialStringArray[2])
        };

        string activeComposeMessage = string.Format(Config.GetDictionary(9572)._CN,
            activeComposeMaterialStringArray[0], activeComposeMaterialStringArray[1], activeComposeMaterialStringArray[2]);
        string disactiveComposeTitle = Config.GetDictionary(9573)._CN;
        //材料不足时提示并返回
        for (int i = 0; i < isActiveComposeMaterialStringArray.Length; i++)
        {
            // The first unmet slot shows its inactive text in a red warning and returns, so the
            // later slots are not reported.
            if (!isActiveComposeMaterialStringArray[i])
            {
                TipsManager.SetTips(TipsSystemType.FloatWordTips, string.Format(Config.GetDictionary(9575)._CN, disActiveComposeMaterialStringArray[i]), Color.red, 0);
                return;
            }
        }

        // When the role panel is not created yet, PanelManager.Init builds it first. Both branches
        // then show it, switch it to the compose view and record this item as the current
        // material.
        RolePanel rp = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel) as RolePanel;
        if (rp == null)
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.RolePanel);
            rp = UIControl.Instance.PanelManager.GetPanel(Panels.RolePanel) as RolePanel;
            rp.Show(true);
            rp.ShowCompousePanel();

            if (data != null)
            {
                BagCellManager.Instance.CurMaterialData = data;
            }
        }
        else
        {
            rp.Show(true);
            rp.ShowCompousePanel();

            if (data != null)
            {
                BagCellManager.Instance.CurMaterialData = data;
            }
        }
        // Reached only when every guard passed, so failed compose attempts keep the tip open.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }

    /// <summary>
    /// 道具购买
    /// </summary>
    private void OnBuyState()
    {
        // Opens the shop's count picker for the shop slot selected at the moment; the item data
        // from Init is not used here.
        ShopManager.Instance.ShowItemCountSelectPanel(ShopManager.Instance.CurrentSelectShopIndex);

        // Closed after the picker is requested, so the picker replaces the tip on screen.
        BagTipsManager.Instance.OnDestoryTipsObj(true);
    }
}
