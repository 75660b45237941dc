/*
 * Builds the exam activity info panel. It picks the current exam round, fills the labels from the
 * activity config, and sends the player walking to the exam NPC. SetExtroInfo first asks
 * ExamManager which round is running, then uses that round to choose which '|'-separated part of
 * each config text to show. The Go button's tip sprite follows the manager's IsHasNum and IsInTime
 * flags on each periodic update.
 */
using System;
using UnityEngine;
using SHJXCORE;

/*
 * 时间：2017.3.9
 * 功能：科举Panel
 * 
 */

public class ExamActPanel : CopyInfoBase
{
    const string mTitle = "BaseInfo/Labels/CopyNameLabel";
    const string mDetialInfo = "ExtroInfo/Labels/DetailInfo";
    //UIImageButton
    const string mBtnGo = "ExtroInfo/Buttons/BottomButtons/GoBtn";

    const string mTips = "ExtroInfo/Buttons/BottomButtons/GoBtn/Tips";
    const string mNeedLevel = "ExtroInfo/LeftLabels/PlayerLevelTitle/PlayerLevelValueLabel";
    const string mTime = "ExtroInfo/LeftLabels/TimeTitle/TimeValue";

    const string textureBgTexPath = "ExtroInfo/1_TextureBg";
    const string mDiscribe = "ExtroInfo/1_TextureBg/Label";
    const string mBtnLabel = "ExtroInfo/Buttons/BottomButtons/GoBtn/Label";

    UILabel info;
    UIImageButton btnGo;
    UILabel needLevel;
    UILabel timeStart;
    UILabel discribe;
    UITexture textureBgTex;
    UILabel btnLabel;
    UISprite tips;

    public override void SetExtroInfo()
    {
        // Must run before the title and texts below, because they read the curExamType that this
        // call sets.
        Singleton<ExamManager>.Instance.setCurExamInfo();
        base.SetExtroInfo();
        // Without activity config there is nothing to show, so no child widgets are looked up;
        // OnBtnGoClick also checks this field.
        if (copyActivityBase == null)
        {
            return;
        }
        textureBgTex = AddSubObject<UITexture>(textureBgTexPath);
        btnGo = AddSubObject<UIImageButton>(mBtnGo);
        UIEventListener.Get(btnGo.gameObject).onClick = OnBtnGoClick;
        info = AddSubObject<UILabel>(mDetialInfo);
        needLevel = AddSubObject<UILabel>(mNeedLevel);
        // Appending string.Empty turns the numeric level into label text.
        needLevel.text = copyActivityBase.openLevel + string.Empty;
        timeStart = AddSubObject<UILabel>(mTime);
        discribe = AddSubObject<UILabel>(mDiscribe);
        btnLabel = AddSubObject<UILabel>(mBtnLabel);
        tips = AddSubObject<UISprite>(mTips);
        SetTips();

        //刷新 标题 和 详情描述部分
        transform.FindChild(mTitle).GetComponent<UILabel>().text = copyActivityBase.name + "-" + Singleton<ExamManager>.Instance.GetStringType(Singleton<ExamManager>.Instance.curExamType);
        UILabel IntroduceLable = transform.FindChild("BaseInfo/Labels/CommonIntroduce").GetComponent<UILabel>();
        string[] totalInfo = copyActivityBase.rightIntroduce.Split('|');

        // The config texts hold one entry per round, separated by '|': index 0 is metropolitan and
        // index 1 is final_imperial. For singleTimeDesc "A|B", the metropolitan round shows A. Any
        // other type leaves these three labels unchanged.
        if (Singleton<ExamManager>.Instance.curExamType == Exam_Type.metropolitan)
        {
            timeStart.text = copyActivityBase.singleTimeDesc.Split('|')[0];
            info.text = copyActivityBase.rightIntroduce.Split('|')[0];
            discribe.text = copyActivityBase.rightIntroduceEx.Split('|')[0];
        }
        else if (Singleton<ExamManager>.Instance.curExamType == Exam_Type.final_imperial)
        {
            timeStart.text = copyActivityBase.singleTimeDesc.Split('|')[1];
            info.text = copyActivityBase.rightIntroduce.Split('|')[1];
            discribe.text = copyActivityBase.rightIntroduceEx.Split('|')[1];
        }
        IntroduceLable.text = copyActivityBase.introduce;

        //纹理
        if (!string.IsNullOrEmpty(copyActivityBase.textureInfoPath))
        {
            // textureInfoPath holds a numeric resource id. A non-numeric value makes TryParse give
            // 0, so, as with zero or negative ids, no texture is loaded.
            int textureInfo = -1;
            int.TryParse(copyActivityBase.textureInfoPath, out textureInfo);
            if (textureInfo > 0)
            {
                Texture2D tex = SingletonObject<ResourceManager>.Instance.LoadResourceSync<Texture2D>(int.Parse(copyActivityBase.textureInfoPath));
                textureBgTex.mainTexture = tex;
            }
        }
    }


    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    void OnBtnGoClick(GameObject button)
    {
        if (copyActivityBase != null)
        {
            // Halts the player's current actions before auto-pathing starts.
            PersonControl.Instance.StopAllAction(); 
            Constant tbl = Config.GetConstant("ExamInfo");
            if (tbl != null)
            {
                // The exam NPC id comes from constant2 of the same ExamInfo constant whose
                // constant1 is read by setCurExamInfo.
                int NpcId = tbl.constant2;
                SceneNpcInfo sn = Config.GetSceneNpcInfo(NpcId);
                if (sn != null)
                {
                    // Paths from the current scene to the NPC's scene and to NPC sn.id, leaving
                    // the position argument at its default.
                    MinPathFinding.Instance.FindWay(SingletonObject<SceneManager>.Instance.CurrentSceneID, sn.sceneId, PathFindingType.CNpc, 0, sn.id, default(Vector3));
                }
            }

        }
    }

    void OnBtnExitClick()
    {
        Hide(true);
    }

    protected override void SelfUpdatePreSecond()
    {
        SetTips();
    }



    public void SetTips()
    {
        // The tip shows only while both ExamManager flags are true; they are set by the server
        // status reply and by CheckExamState.
        NGUITools.SetActive(tips.gameObject, Singleton<ExamManager>.Instance.IsHasNum && Singleton<ExamManager>.Instance.IsInTime);

    }
}
