/*
 * The page for the monster event. Init finds its labels, button and sprites, shows the start and
 * end time and description from curInfo, and picks the monster and tag sprites by curInfo.Kind.
 * setInfo must have run before Init, since Init reads curInfo. The go button prepares copy scene
 * 220 as a single copy, ends a soul copy if one is active, and sends CGAskGoToGWGC to the game
 * server.
 */
using System;
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class MonsterAffencePanel : ChargeBasePanel
{
    UILabel mTimeLabel;
    UILabel mDescLabel;
    UIButton mGoBtn;

    UISprite bossSprite;
    UISprite tagSprite1;
    UISprite tagSprite2;

    public override void Init()
    {
        base.Init();

        mTimeLabel = base.transform.FindChild("Time").GetComponent<UILabel>();
        mDescLabel = base.transform.FindChild("Desc").GetComponent<UILabel>();
        mGoBtn = base.transform.FindChild("BtnGO").GetComponent<UIButton>();
        bossSprite = base.transform.FindChild("Image/Monster").GetComponent<UISprite>();
        tagSprite1 = base.transform.FindChild("Image/Tag1").GetComponent<UISprite>();
        tagSprite2 = base.transform.FindChild("Image/Tag2").GetComponent<UISprite>();

        UIEventListener.Get(mGoBtn.gameObject).onClick += OnGoClick;

        System.DateTime startTime = new System.DateTime(1970, 1, 1);
        // StartTime is in seconds from 1970-01-01; it is multiplied by 1000 as a long for
        // milliseconds, then converted from UTC to local time. The end time is handled the same
        // way.
        startTime = startTime.AddMilliseconds(curInfo.StartTime * 1000L);
        System.DateTime newDTstart = System.TimeZone.CurrentTimeZone.ToLocalTime(startTime);
        string mStartStr = newDTstart.ToString("yyyy-MM-dd HH:mm");

        System.DateTime endTime = new System.DateTime(1970, 1, 1);
        endTime = endTime.AddMilliseconds(curInfo.EndTime * 1000L);
        System.DateTime newDTend = System.TimeZone.CurrentTimeZone.ToLocalTime(endTime);
        string mEndStr = newDTend.ToString("yyyy-MM-dd HH:mm");



        mTimeLabel.text = mStartStr + " - " + mEndStr;
        mDescLabel.text = curInfo.ActDescription;
            
        // Both arrays are indexed by Kind, and slot 0 is empty so Kind 1 to 5 map directly; for
        // example, Kind 2 takes entry 2 of each.
        string[] bossSpriteStr = new string[] { string.Empty, "kuanghuanUI04_guaiwu_guai01_04", "kuanghuanUI04_guaiwu_guai02_04", "kuanghuanUI04_guaiwu_guai03_04", "kuanghuanUI04_guaiwu_guai04_04", "kuanghuanUI04_guaiwu_guai05_04" };
        string[] tags1SpriteStr = new string[] { string.Empty, "kuanghuanUI04_guaiwu_zi03_04", "kuanghuanUI04_guaiwu_zi03_04", "kuanghuanUI04_guaiwu_zi04_04", "kuanghuanUI04_guaiwu_zi02_04", "kuanghuanUI04_guaiwu_zi02_04" };
        
        int index = curInfo.Kind;
        // Any other Kind leaves the sprites as they were.
        if (index >= 1 && index <= 5)
        {
            bossSprite.spriteName = bossSpriteStr[index];
            tagSprite1.spriteName = tags1SpriteStr[index];
            tagSprite2.spriteName = "kuanghuanUI04_guaiwu_zi01_04";
        }         
    }

    private void OnGoClick(GameObject btn)
    {
        // BeforeEnterScene runs first, then the scene info is saved, and only then is the request
        // sent.
        CopySceneManager.Instance.BeforeEnterScene();
        CopySceneManager.Instance.SaveCopySceneInfo(220, CopySceneType.Single_Type);
        if (CopySceneManager.Instance.IsSoulCopy())
        {
            Singleton<SoulCopy>.Instance.CopyOver();
        }

        CGAskGoToGWGC req = new CGAskGoToGWGC();
        SingletonObject<NetManager>.Instance.SendToGameServer(req);
    }
}
