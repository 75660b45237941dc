/*
 * Shows one suggested solution. SetInfo stores the record, sets the icon and name, and enables the
 * button by player level. It then fills one of two sub-panels by solutionType: a rating with a
 * progress bar for type 1, or a description with stars for type 2. The button sends type-2 records
 * to FindNpc and all others to OpenPanel; when OpenPanel returns true, the examination panel
 * closes through CloseBySolutionItem. Two UIGrid subclasses reorder grid children with custom
 * comparers, one for solution items and one for category items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExaminationSolutionItem : PanelBase
{
    public override void Init()
    {
        try
        {
            //基础接口
            base.Init();

            //处理滑动条
            this.AddSubObject<UISprite>(iconPath);
            this.AddSubObject<UILabel>(nameLabelPath);
            this.AddSubObject<UIImageButton>(buttonPath);
            this.AddSubObject<Transform>(fightTransPath);
            this.AddSubObject<UILabel>(fightPowerdescriptionLabelPath);
            this.AddSubObject<UISlider>(fightSldierPath);
           
            //处理没有滑动条
            this.AddSubObject<Transform>(otherPanelPath);
            this.AddSubObject<UILabel>(otherPaneldescriptionLabelPath);
            this.AddSubObject<Transform>(otherPanelStarsPath);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private const string fightTransPath = "FightPowerPanel";
    private const string fightPowerdescriptionLabelPath = "FightPowerPanel/Description";  //战力评分的描述
    private const string fightSldierPath = "FightPowerPanel/Slider";                      //战力评分的进度条

    private const string otherPanelPath = "OtherPanel";
    private const string otherPaneldescriptionLabelPath = "OtherPanel/Description";       //其他面板的描述
    private const string otherPanelStarsPath = "OtherPanel/Stars";                       //其他面板的星级表示

    private const string iconPath = "Icon";
    private const string nameLabelPath = "Name";                //标题
    private const string buttonPath = "Button";                 //按钮

    public ExaminationSolution solutionTbl;

    //重排序的时候用到了这个值
    public float barValue;

    /// <summary>
    /// Indexed by the ExaminationTool.Level value, in step with levelName, so both need one entry
    /// per level.
    /// </summary>
    Color[] colorRank = { Color.red, new Color(0, 0.44705883f, 1, 1), new Color(1, 0.2f, 0.81960785f, 1), new Color(0.9843137f, 0.8862745f, 0, 1), new Color(1, 0.56078434f, 0.015686275f, 1) };

    /// <summary>
    /// Filled from the dictionary as each instance is constructed, so Config must be loaded before
    /// any item is created.
    /// </summary>
    string[] levelName =
        {
        Config.GetDictionary(3102)._CN,
        Config.GetDictionary(3103)._CN,
        Config.GetDictionary(3104)._CN,
        Config.GetDictionary(3105)._CN,
        Config.GetDictionary(3106)._CN
        };



    void Start()
    {
        UIImageButton btn = this.FindSubObject<UIImageButton>(buttonPath);
        // Subscribes once per item; pooled items reused by the panel keep this single
        // subscription.
        UIEventListener.Get(btn.gameObject).onClick += OnButtonClick;
    }

    public void SetInfo(ExaminationSolution info)
    {
        solutionTbl = info;

        this.FindSubObject<UISprite>(iconPath).spriteName = info.icon;
        this.FindSubObject<UILabel>(nameLabelPath).text = solutionTbl.name;
		// E.g. with buttonLevel 40, the button is disabled for a level 39 player and enabled at
		// level 40.
		this.FindSubObject<UIImageButton>(buttonPath).isEnabled = PersonControl.Instance.level >= solutionTbl.buttonLevel;

        // Types other than 1 and 2 leave both sub-panels as they were, which on a reused item is
        // whatever the previous record set.
        if(info.solutionType == 1)
        {
            NGUITools.SetActive(this.FindSubObject<Transform>(fightTransPath).gameObject, true);
            NGUITools.SetActive(this.FindSubObject<Transform>(otherPanelPath).gameObject, false);
            int zhanli = 0;
            int fit = 0;
            int max = 0;
            // Evaluate fills zhanli, fit and max by ref; only zhanli, max and the returned level
            // are used here.
            ExaminationTool.Level levelFlag = SHJXCORE.Singleton<ExaminationTool>.Instance.Evaluate(solutionTbl.categoryType, ref zhanli, ref fit, ref max);
            this.FindSubObject<UILabel>(fightPowerdescriptionLabelPath).color = colorRank[(int)levelFlag];
            this.FindSubObject<UILabel>(fightPowerdescriptionLabelPath).text = levelName[(int)levelFlag];
            // Bar fill is zhanli over max, e.g. 6000 of 8000 gives 0.75; the float cast keeps the
            // division from truncating to 0.
            barValue = zhanli / (float)max;
            this.FindSubObject<UISlider>(fightSldierPath).value = barValue;
        }
        else if(info.solutionType == 2)
        {
            NGUITools.SetActive(this.FindSubObject<Transform>(otherPanelPath).gameObject, true);
            NGUITools.SetActive(this.FindSubObject<Transform>(fightTransPath).gameObject, false);
            this.FindSubObject<UILabel>(otherPaneldescriptionLabelPath).text = solutionTbl.description;
            Transform trans = this.FindSubObject<Transform>(otherPanelStarsPath);
            // The first star children are shown and the rest hidden: star 3 with 5 children shows
            // indices 0 to 2.
            for(int i = 0; i < trans.childCount; i++)
            {
                NGUITools.SetActive(trans.GetChild(i).gameObject, i < solutionTbl.star);
            }
        }
    }

    public void OnButtonClick(GameObject btn)
    {
        // Nothing happens until SetInfo has supplied a record.
        if(solutionTbl != null)
        {
            if(solutionTbl.buttionType == 2)
            {
                ExaminationTool.FindNpc(solutionTbl.function);
            }
            else
            {
                // Only a successful open closes the examination panel; on false it stays up.
                if (ExaminationTool.OpenPanel(solutionTbl.function) == true)
                {
                    ExaminationPanel panel = (UIControl.Instance.PanelManager.GetPanel(Panels.ExaminationPanel)) as ExaminationPanel;
                    if (panel != null)
                    {
                        panel.CloseBySolutionItem();
                    }
                }

            }
        }
    }
}

public class ExaminationSolutionSortGrid : UIGrid
{
    private class ExaminationSolutionGridCompare : IComparer<Transform>
    {
        /// <summary>
        /// The branch is chosen by x's solutionType alone. Type 1 puts lower barValue first, e.g.
        /// 0.3 before 0.8. Type 2 puts more stars first. Any other type compares equal.
        /// </summary>
        public int Compare(Transform x, Transform y)
        {
            ExaminationSolutionItem xsolutionItem = x.GetComponent<ExaminationSolutionItem>();
            ExaminationSolutionItem ysolutionItem = y.GetComponent<ExaminationSolutionItem>();
            if(xsolutionItem.solutionTbl.solutionType == 1)
            {
                if(xsolutionItem.barValue < ysolutionItem.barValue)
                {
                    return -1;
                }
                else if(xsolutionItem.barValue > ysolutionItem.barValue)
                {
                    return 1;
                }

                return 0;
            }
            else if(xsolutionItem.solutionTbl.solutionType == 2)
            {
                if (xsolutionItem.solutionTbl.star > ysolutionItem.solutionTbl.star)
                {
                    return -1;
                }
                else if (xsolutionItem.solutionTbl.star < ysolutionItem.solutionTbl.star)
                {
                    return 1;
                }
                return 0;
            }
            return 0;
        }
    }

    protected override void Sort(List<Transform> list)
    {
        // List.Sort is not stable, so items that compare equal may swap relative order.
        list.Sort(new ExaminationSolutionGridCompare());
    }
}

public class ExaminationSortGrid : UIGrid
{
    private class ExaminationGridCompare : IComparer<Transform>
    {
        /// <summary>
        /// Higher sortParam comes first, e.g. 10 before 4; equal values compare as 0.
        /// </summary>
        public int Compare(Transform x, Transform y)
        {
            ExaminationCategoryItem xitem = x.GetComponent<ExaminationCategoryItem>();
            ExaminationCategoryItem yitem = y.GetComponent<ExaminationCategoryItem>();
            if (xitem.categoryTbl.sortParam < yitem.categoryTbl.sortParam)
            {
                return 1;
            }
            else if (xitem.categoryTbl.sortParam > yitem.categoryTbl.sortParam)
            {
                return -1;
            }
            else return 0;
        }
    }
    protected override void Sort(List<Transform> list)
    {
        list.Sort(new ExaminationGridCompare());
    }
}
