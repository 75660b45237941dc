/*
 * A toggle tab for one title category. Init wires up the label and toggle, and SetType fills the
 * label with the category name and an owned/total count. Turning the toggle on reports the
 * category to the handler given to SetType.
 */
using UnityEngine;
using SHJXCORE;

public class TitleTypePanel : PanelBase
{
    public delegate void TypeClickHandle(TitleRecvPathType type);

    const string typeNameLabelPath = "TypeName";

    TypeClickHandle clickHandle; //点击回调

    UILabel typeNameLabel;
    UIToggle toggleBtn;

    TitleRecvPathType titleType; //本footPanel代表的type
    
    public override void Init()
    {
        try
        {
            base.Init();

            typeNameLabel = this.AddSubObject<UILabel>(typeNameLabelPath);
            toggleBtn = this.GetComponent<UIToggle>();
            EventDelegate.Add(toggleBtn.onChange, OnClick);
        }
        catch (UnityException ex)
        {
            LogManager.Log(ex.ToString(), LogType.Error);
        }
    }

    //设置tog的类型
    public void SetType(TitleRecvPathType type, TypeClickHandle handle)
    {
        titleType = type;
        // OverAll shows a fixed dictionary text with no count. Init must have run first, because
        // typeNameLabel is only assigned there.
        if (type == TitleRecvPathType.OverAll)
        {
            typeNameLabel.text = Config.GetDictionary(3140)._CN;
            clickHandle = handle;
        }
        else
        {
            int totalNum = 0;
            int haveNum = 0;

            foreach (var item in TitleDefine.m_dicValues)
            {
                var data = item.Value;
                if (data == null) continue;

                // Counts every non-null title of this category toward the total, and those
                // TitleManager returns data for as owned. For example, 5 matching titles with 2
                // owned gives "Name (2/5)". If no title matches, clickHandle keeps its earlier
                // value.
                if (data.titleType == (int)type)
                {
                    totalNum++;
                    clickHandle = handle;
                    haveNum = SHJXCORE.Singleton<TitleManager>.Instance.GetTitleData(data.id) != null ? haveNum + 1 : haveNum;
                }
            }

            typeNameLabel.text = Config.GetDictionary(GameDefines.TitleTypeName[(int)type])._CN + " (" + haveNum + "/" + totalNum + ")";
        }
    }

    void OnClick()
    {
        // Only a switch to on is reported, so a tab being turned off when another is picked sends
        // nothing.
        if (toggleBtn.value && clickHandle != null) clickHandle(titleType);
    }

    public void SetToggleState(bool clicked)
    {
        toggleBtn.value = clicked;
    }
}
