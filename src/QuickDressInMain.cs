/*
 * Shows a prompt to equip or use one newly obtained item and counts down to an automatic action.
 * Init fills the item's icon, quality colors, count and button texts and binds the callback that
 * moves on to the next prompt; Show must come after Init, because it does nothing until the item's
 * table row is set. Show also starts a glowing effect that loops around the button's four corner
 * points and schedules OnTimeOutHandle after AUTO_TIME seconds. Clicking the button, clicking
 * close or the timeout all end by calling that callback, and HideEx undoes everything Show set up.
 */
using System;
using UnityEngine;
using SHJXCORE;
using UI_framework;

public class QuickDressInMain : PanelBase
{
    /// <summary>
    /// Callback type used to hand control back to DressTipPanel so it can show its next quick-equip
    /// or quick-use prompt.
    /// </summary>
    public delegate void OnNextQucikUseBtnShow();
    /// <summary>
    /// Seconds before OnTimeOutHandle fires; also the starting value of the on-screen countdown.
    /// </summary>
    private const int AUTO_TIME = 3;

    private UILabel titleLabel;
    private UISprite objectBgSprite;
    private UISprite spriteQuality;
    private UITexture objectIconSprite;
    private UILabel nameLabel;
    private UILabel countLabel;
    private UIImageButton dressButton;
    private UILabel dressLabel;
    private UIButton closeButton;
    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;
    /// <summary>
    /// Holder object for the loaded effect; it is parented to DressButton so its corner tweens move
    /// relative to the button.
    /// </summary>
    private GameObject flowEffect;   
    private UILabel showTimeLabel;

    /// <summary>
    /// Copy of the item shown; it is created in Awake and never set to null, so GetItemGuidId's
    /// null check only matters before Awake.
    /// </summary>
    private ItemData data;
    /// <summary>
    /// Table row for the item; null means no item is loaded, and Show checks it before doing
    /// anything.
    /// </summary>
    private Item item_tbl;
    private OnNextQucikUseBtnShow onNextQucikUseBtnShow;

    /// <summary>
    /// Seconds left on the countdown label; SelfUpdatePreSecond lowers it and initShowTime resets
    /// it.
    /// </summary>
    private int ShowTime;

    void Awake()
    {
        try
        {
            titleLabel = transform.FindChild("TitleLabel").GetComponent<UILabel>();
            data = new ItemData();
            data.Reset();
            objectBgSprite = transform.FindChild("ObjectBox/Foreground").GetComponent<UISprite>();
            spriteQuality = transform.FindChild("ObjectBox/Quality").GetComponent<UISprite>();
            objectIconSprite = transform.FindChild("ObjectBox/Icon").GetComponent<UITexture>();            
            countLabel = transform.FindChild("ObjectBox/CountLabel").GetComponent<UILabel>();
            dressButton = transform.FindChild("DressButton").GetComponent<UIImageButton>();
            dressLabel = transform.FindChild("DressButton/Label").GetComponent<UILabel>();
            closeButton = transform.FindChild("CloseButton").GetComponent<UIButton>();
            UIEventListener.Get(dressButton.gameObject).onClick = OnUseClick;
            UIEventListener.Get(closeButton.gameObject).onClick = OnCloseClick;
            point1 = transform.FindChild("DressButton/Point1").gameObject;
            point2 = transform.FindChild("DressButton/Point2").gameObject;
            point3 = transform.FindChild("DressButton/Point3").gameObject;
            point4 = transform.FindChild("DressButton/Point4").gameObject;
            showTimeLabel = transform.FindChild("AutoCloseTime").GetComponent<UILabel>();
            // The panel starts hidden and empty until Init and Show are called.
            HideEx();
        }
        catch (UnityException ex)
        {
            LogManager.Log("QuickDressInMain,Awake Error: " + ex.StackTrace);
        }
    }

    private void initShowTime()
    {
        if (null == showTimeLabel)
        {
            return;
        }

        // Resets the label to 3, so each Show restarts the visible countdown in step with the
        // Invoke timer.
        ShowTime = AUTO_TIME;
        showTimeLabel.text = string.Format("{0}", ShowTime);
    }

    public override void Show(bool active)
    {
        if (null != item_tbl)
        {
            base.Show(active);
            if (null != flowEffect)
            {
                // Removes any effect left over from an earlier Show. After DestroyImmediate,
                // Unity's overloaded == makes flowEffect compare equal to null, so the next block
                // always builds a fresh holder.
                DestroyImmediate(flowEffect);
            }
            if (null == flowEffect)
            {
                flowEffect = new GameObject("flowEffect");
                flowEffect.transform.parent = transform.FindChild("DressButton");
                flowEffect.transform.localPosition = new Vector3(point1.transform.localPosition.x,point1.transform.localPosition.y,point1.transform.localPosition.z);
                flowEffect.transform.localScale = Vector3.one;
                // The effect loads asynchronously. If HideEx has destroyed the holder before
                // loading finishes, the holder compares equal to null and the loaded object is
                // destroyed rather than left orphaned.
                SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212,
                    (int tblId, UnityEngine.Object obj, object param) =>
                    {
                        if (null != obj)
                        {
                            if (null != flowEffect)
                            {
                                GameObject go = obj as GameObject;
                                go.transform.parent = flowEffect.transform;
                                go.transform.localPosition = Vector3.zero;
                                go.transform.localScale = Vector3.one;
                                // Starts the corner-to-corner loop only once the effect object
                                // exists.
                                this.FinishUp();
                            }
                            else
                            {
                                UnityEngine.Object.Destroy(obj);
                            }
                        }
                    }, 
                    null, this.transform);
            }
            // Schedules the automatic action, which HideEx cancels if the panel is closed first.
            Invoke("OnTimeOutHandle", AUTO_TIME);
            initShowTime();
        }
    }

    /// <summary>
    /// Intentionally empty; all teardown goes through HideEx.
    /// </summary>
    public override void Hide(bool disable)
    {
    }

    public void HideEx()
    {
        isShown = false;
        transform.gameObject.SetActive(false);
        if (null != flowEffect)
        {
            DestroyImmediate(flowEffect);
        }
        // Clears the item so a later Show without Init does nothing.
        data.Reset();
        item_tbl = null;
        CancelInvoke("OnTimeOutHandle");
    }

    public void Init(ItemData data, DressTipPanel dressTipsPanel)
    {
        try
        {
            // Binds the callback before the null check, so even a null item still advances
            // DressTipPanel to its next prompt.
            onNextQucikUseBtnShow = new OnNextQucikUseBtnShow(dressTipsPanel.OnNextEquipOrUsePanelShow);

            if (data == null)
            {
                LogManager.Log("QuickDressInMain, ItemData is NULL!?");
                onNextQucikUseBtnShow();
                return;
            }
            this.data.Init(data);
            item_tbl = Config.GetItem(data.templateId);

            objectIconSprite.mainTexture = ItemHelper.GetIconTexture(item_tbl);
            objectBgSprite.color = UIUtility.GetQualityColor(item_tbl.quality);
            spriteQuality.color = UIUtility.GetQualityColor(item_tbl.quality);

            //只有可叠加的物品 需要显示数量
            if (item_tbl.composition > 0)
            {
                countLabel.text = data.stackCount.ToString();
            }
            else
            {
                countLabel.text = string.Empty;
            }

            // Only types 2 and 6 get new texts; for any other type the labels keep whatever they
            // showed before.
            if (item_tbl.type == 2)
            {
                titleLabel.text = Config.GetDictionary(522816)._CN;   //穿戴
                dressLabel.text = Config.GetDictionary(522817)._CN;
            }
            else if (item_tbl.type == 6)
            {
                titleLabel.text = Config.GetDictionary(522818)._CN;   //使用
                dressLabel.text = Config.GetDictionary(522819)._CN;
            }
           
        }
        catch (UnityException ex)
        {
            LogManager.Log("QuickDressInMain,Init Error: " + ex.StackTrace);
        }
    }

    public long GetItemGuidId()
    {
        if (data != null)
            return data.itemId;
        return 0;
    }

    /// <summary>
    /// Runs AUTO_TIME seconds after Show. Below level 30, it equips the shown item when it is type
    /// 2 and also every type-2 item still queued in QuickEquipOrUseList. Items of other types are
    /// not used. The queue is then cleared at any level.
    /// </summary>
    private void OnTimeOutHandle()
    {
        if (PersonControl.Instance.level < 30)
        {
            if (item_tbl.type == 2)
            {
                Singleton<BagManager>.Instance.SendWareOnEquipMsg(data.itemId, (byte)data.bindState);
            }
            for (int i = 0; i < Singleton<BagManager>.Instance.QuickEquipOrUseList.Count; i++)
            {
                Item item = Config.GetItem(Singleton<BagManager>.Instance.QuickEquipOrUseList[i].templateId);
                if (item.type == 2)
                {
                    Singleton<BagManager>.Instance.SendWareOnEquipMsg(Singleton<BagManager>.Instance.QuickEquipOrUseList[i].itemId, (byte)Singleton<BagManager>.Instance.QuickEquipOrUseList[i].bindState);
                }
            }
        }
        Singleton<BagManager>.Instance.QuickEquipOrUseList.Clear();
        onNextQucikUseBtnShow();
    }

    /// <summary>
    /// The type 2 branch sends an equip request. The type 6 branch picks its action from
    /// isBatchUse: 0 uses one item, 2 uses the whole stack, and 1 opens ItemCountSelectPanel so the
    /// player chooses a count. Case 1 does not call the next-prompt callback, so this prompt stays
    /// until the timeout or the close button.
    /// </summary>
    private void OnUseClick(GameObject button)
    {
        try
        {
            if (item_tbl.type == 2)
            {
                Singleton<BagManager>.Instance.SendWareOnEquipMsg(data.itemId, (byte)data.bindState);

                onNextQucikUseBtnShow();
            }
            else if (item_tbl.type == 6)
            {
                switch (item_tbl.isBatchUse)
                {
                    case 0:
                        Singleton<BagManager>.Instance.SendUseItemMsg(data.itemId, 1);
                        onNextQucikUseBtnShow();
                        break;
                    case 1:
                        // The count selection panel is added as a sibling of this panel under the
                        // same parent, not as a child of it.
                        GameObject parent = this.transform.parent.gameObject;
                        GameObject prefab = Resources.Load(Panels.ItemCountSelectPanel) as GameObject;
                        GameObject go = NGUITools.AddChild(parent, prefab);
                        ItemCountSelectPanel panel = go.GetComponent<ItemCountSelectPanel>();
                        if (null != panel)
                        {
                            panel.InitEx(data);
                        }
                        break;
                    case 2:
                        Singleton<BagManager>.Instance.SendUseItemMsg(data.itemId, data.stackCount);
                        onNextQucikUseBtnShow();
                        break;
                }
            }
        }
        catch (UnityException ex)
        {
            LogManager.Log("QuickDressInMain,OnUseClick Error: " + ex.StackTrace);
        }
    }

    private void OnCloseClick(GameObject button)
    {
        onNextQucikUseBtnShow();
    }

    /// <summary>
    /// Counts the label down from 3 to 2, 1 and 0. On the next call ShowTime drops to -1, is
    /// clamped back to 0 and the label is cleared.
    /// </summary>
    protected override void SelfUpdatePreSecond()
    {
        base.SelfUpdatePreSecond();
        if (null == showTimeLabel)
        {
            return;
        }
        ShowTime--;
        if (ShowTime < 0)
        {
            ShowTime = 0;
            showTimeLabel.text = string.Empty;
            return;
        }
        showTimeLabel.text = string.Format("{0}", ShowTime);
    }
    /// <summary>
    /// FinishUp, FinishRight, FinishDown and FinishLeft tween the effect from point1 to point2,
    /// point3, point4 and back to point1, looping without end. iTween calls each next step by its
    /// method name on this.gameObject, so renaming one of these methods breaks the loop.
    /// </summary>
    private void FinishUp()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point2.transform.position.x, "y", point2.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishRight", "oncompletetarget", this.gameObject));

    }
    private void FinishRight()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point3.transform.position.x, "y", point3.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishDown", "oncompletetarget", this.gameObject));

    }
    private void FinishDown()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point4.transform.position.x, "y", point4.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishLeft", "oncompletetarget", this.gameObject));


    }
    private void FinishLeft()
    {
        iTween.MoveTo(flowEffect, iTween.Hash("x", point1.transform.position.x, "y", point1.transform.position.y, "easeType", iTween.EaseType.linear, "speed", 0.5f, "oncomplete", "FinishUp", "oncompletetarget", this.gameObject));


    }
}
