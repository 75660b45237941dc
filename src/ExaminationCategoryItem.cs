/*
 * Builds one expandable category row in a list. SetInfo stores the category record and shows its
 * name. For each nonzero child id that resolves through Config, it creates a sub-item prefab under
 * the Tween node, stacking the sub-items 74 units apart. The row's UIToggle reports changes to
 * OnCurItemClick, which forwards only the switch-on event to the handler set by SetClickHandle.
 * That handler is also passed to every sub-item already created, so SetInfo must run before
 * SetClickHandle for the children to receive it. OnClick flips isUp and redraws the up/down arrow
 * pair under Aim.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExaminationCategoryItem : PanelBase
{
    private const string nameLabelPath = "Button/Label";
    private const string TweenPath = "Tween";
    private const string aimPath = "Aim";
    private const string aimDownPath = "Aim/AimDown";
    private const string aimUpPath = "Aim/AimUp";
    //点击该项
    public delegate void ItemClickHandle(ExaminationCategoryItem item);
    /// <summary>
    /// Receives this item when its toggle turns on. It stays null until SetClickHandle is called,
    /// and until then toggle changes raise nothing.
    /// </summary>
    protected ItemClickHandle clickHandle;

    /// <summary>
    /// Category record last passed to SetInfo; the panel and the sort grid's comparer read it.
    /// </summary>
    public ExaminationCategory categoryTbl;

    private string[] levelIconNames = { "tijian_01_putong_04_06", "tijian_01_youxiu_04_06", "tijian_01_zhuoyue_04_06", "tijian_01_wanmei_04_06", "tijian_01_chaoshen_04_06" };

    public override void Init()
    {
        try
        {
            base.Init();
            this.AddSubObject<UILabel>(nameLabelPath);
            this.AddSubObject<Transform>(TweenPath);
            // Kept in a field so updateAim can check whether the arrow group is shown before
            // switching its children.
            aimTrans = this.AddSubObject<Transform>(aimPath);
            this.AddSubObject<Transform>(aimDownPath);
            this.AddSubObject<Transform>(aimUpPath);

            UIToggle toggle = this.GetComponent<UIToggle>();
            // onChange fires on both checking and unchecking, so OnCurItemClick filters on the
            // toggle's current value.
            EventDelegate.Add(toggle.onChange, OnCurItemClick);



        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    void Start()
    {
        
    }

    public void SetInfo(ExaminationCategory info)
    {
        if (info == null) return;

        categoryTbl = info;
        // Each SetInfo starts the arrow in the up state, whatever earlier clicks did.
        isUp = true;
        // The arrow group is shown only when the first child id is nonzero; while it is hidden,
        // updateAim does nothing.
        NGUITools.SetActive(aimTrans.gameObject,info.childTerm[0] != 0);
        updateAim();
        this.FindSubObject<UILabel>(nameLabelPath).text = categoryTbl.name;

        if (categoryTbl.childTerm.Length > 0 && categoryTbl.childTerm[0] > 0)
        {
            string path = "UI/Main/Examination/ExaminationCategorySubItem";
            GameObject InitObj = Resources.Load(path) as GameObject;
            if (InitObj == null)
            {
                Logger.LogError("Load resource error path:" + path);
                return;
            }

            //临时变量
            Transform tempTransForSub = this.FindSubObject<Transform>(TweenPath);
            // Zero or unresolved ids are skipped but i still advances, so each child keeps its
            // slot. With childTerm {5, 0, 7}, both resolving, the children land at y = -33 and y =
            // -181.
            for (int i = 0; i < categoryTbl.childTerm.Length; i++)
            {
                if (categoryTbl.childTerm[i] == 0)
                {
                    continue;
                }

                ExaminationCategory subInfo = Config.GetExaminationCategory(categoryTbl.childTerm[i]);
                if(subInfo == null)
                {
                    continue;
                }
                GameObject obj = NGUITools.AddChild(tempTransForSub.gameObject, InitObj);
                if (obj != null)
                {
                    ExaminationCategorySubItem item = obj.GetComponent<ExaminationCategorySubItem>();
                    if(item != null)
                    {
                        item.Init();
                        item.SetInfo(subInfo);
                        subItems.Add(item);
                    }
                    
                    obj.transform.localPosition = new Vector3(0, -33 - i * 74, 0);
                }
            }
        }
    }

    /// <summary>
    /// 点击响应函数
    /// </summary>
    void OnCurItemClick()
    {
        // UIToggle.current is the toggle whose onChange is firing. Only the switch-on edge is
        // forwarded, so deselecting a row raises nothing.
        if(UIToggle.current.value)
        {
            if (clickHandle != null)
            {
                clickHandle(this);
            }
        }
    }

    /// <summary>
    /// 设置ToggleState状态
    /// </summary>
    /// <param name="clicked"></param>
    public void SetToggleState(bool clicked)
    {
        UIToggle toggle = this.GetComponent<UIToggle>();
        toggle.value = clicked;
    }

    /// <summary>
    /// 设置点击响应事件
    /// </summary>
    /// <param name="callBack"></param>
    public void SetClickHandle(ItemClickHandle callBack)
    {
        clickHandle = callBack;
        // Children get the same handler, so clicking a child reports the child item rather than
        // this row.
        for(int i = 0; i < subItems.Count; i++)
        {
            subItems[i].SetClickHandle(callBack);
        }
    }

    #region 子节点相关

    private List<ExaminationCategorySubItem> subItems = new List<ExaminationCategorySubItem>();
    private bool initsubchild = false;

    #endregion
    private Transform aimTrans;
    private bool isUp;
    private void OnClick()
    {
        // Each click inverts the arrow direction; only the two arrow sprites change here.
        isUp = !isUp;
        updateAim();
    }

    private void updateAim()
    {
        // Nothing changes while Aim is inactive, which SetInfo arranges for categories whose first
        // child id is zero.
        if (aimTrans != null && aimTrans.gameObject.activeSelf)
        {
            NGUITools.SetActive(this.FindSubObject<Transform>(aimDownPath).gameObject, !isUp);
            NGUITools.SetActive(this.FindSubObject<Transform>(aimUpPath).gameObject, isUp);
        }
    }
}
