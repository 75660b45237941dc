/*
 * Child row that reuses the parent row's setup and click wiring, but only stores its record and
 * shows its name.
 */
using UnityEngine;


public class ExaminationCategorySubItem : ExaminationCategoryItem
{
    private string namePath = "0_Label";

    public override void Init()
    {
        base.Init();

        this.AddSubObject<UILabel>(namePath);
    }

    new public void SetInfo(ExaminationCategory info)
    {
        if (info == null) return;
        categoryTbl = info;

        this.FindSubObject<UILabel>(namePath).text = categoryTbl.name;
    }



}
