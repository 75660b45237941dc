/*
 * Shows up to eight souls from the SoulManager as toggles, so that one can be chosen for the
 * position held in Pos. Init binds the buttons and each slot's widgets once and then fills the
 * slots; Show only re-checks the toggles. Every method maps 1-based slot i to soul index mPage * 8
 * + i - 1. Save sends a CGAskChangeSoulPos after a confirmation dialog. With a slot checked, it
 * moves that soul into Pos; with none checked, it moves the soul now in Pos to position 0.
 */
using UnityEngine;
using SHJXCORE;
using selnero.message;

public class SoulDefencePosPanel : PanelBase
{
    private const int mMaxSoulsPerPage = 8;
    private int mPage = 0;//暂时只有一页
    private string mBackBtn = "BackBtn";
    private string mPageGrid = "PageGrid";

    private string mSaveBtn = "SaveBtn";

    private string mDefencePosObj = "DefencePosObj";
    private string mIcon = "Icon";
    private string mName = "Name";
    private string mState = "State";

    public int Pos = 0;//要设置的职务
    private int mSelectedIndex = 1;//选的谁
    private int lastselect = 0;

    public SoulDefencePosPanel()
    {
    }

    public override void Init()
    {
        base.Init();

        UIButton backBtn = AddSubObject<UIButton>(mBackBtn);
        UIEventListener.Get(backBtn.gameObject).onClick += OnClickBackBtn;

        UIImageButton saveBtn = AddSubObject<UIImageButton>(mSaveBtn);
        UIEventListener.Get(saveBtn.gameObject).onClick += OnClickSaveBtn;

        AddSubObject<Transform>(mPageGrid);

        for (int i = 1; i <= mMaxSoulsPerPage; i++)
        {
            // Each slot is registered under the path "DefencePosObj/Pos_i", and later
            // FindSubObject calls rebuild the same string, so the formats must stay identical.
            UIToggle toggle = AddSubObject<UIToggle>(string.Format("{0}/Pos_{1}", mDefencePosObj, i));
            toggle.Set(false);
            UIEventListener listener = UIEventListener.Get(toggle.gameObject);
            listener.onClick += OnClickToggle;
            // The 1-based slot number rides on the listener so OnClickToggle can recover which
            // slot was clicked.
            listener.parameter = i;

            AddSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefencePosObj, i, mIcon));
            AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefencePosObj, i, mName));
            AddSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefencePosObj, i, mState));
        }

        // Slot contents are filled here; Show later only updates check states, not icons or
        // labels.
        InitSouls();
    }

    public override void Show(bool active)
    {
        base.Show(active);

        RefreshState();
    }

    public void InitSouls()
    {
        // On page 0, slot 1 shows soul 0 and slot 8 shows soul 7.
        int baseIndex = mPage * mMaxSoulsPerPage;
        for (int i = 1; i <= mMaxSoulsPerPage; i++)
        {
            UIToggle toggle = FindSubObject<UIToggle>(string.Format("{0}/Pos_{1}", mDefencePosObj, i));
            toggle.value = false;
            // With five souls, slots 6 to 8 are hidden; skipping the increment is harmless because
            // every later slot fails the same test.
            if (baseIndex >= Singleton<SoulManager>.Instance.SoulCount)
            {
                NGUITools.SetActive(toggle.gameObject, false);
                continue;
            }
            else
            {
                NGUITools.SetActive(toggle.gameObject, true);
                
                SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[baseIndex];
                UISprite icon = FindSubObject<UISprite>(string.Format("{0}/Pos_{1}/{2}", mDefencePosObj, i, mIcon));
                UILabel nameLabel = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefencePosObj, i, mName));
                UILabel stateLabel = FindSubObject<UILabel>(string.Format("{0}/Pos_{1}/{2}", mDefencePosObj, i, mState));

                SoulBase soulBase = Config.GetSoulBase(data.SoulId);
                icon.spriteName = soulBase.portrait;
                nameLabel.text = soulBase.name;
                // There are three state cases: Pos 100 gets a red-tagged label, Pos 0 a plain one
                // and any other position a green-tagged one.
                if(data.Pos == 100)
                {
                    stateLabel.text = "#Red#" + Config.GetDictionary(523001)._CN;
                }
                else if (data.Pos == 0)
                {
                    stateLabel.text = Config.GetDictionary(523002)._CN;
                }
                else
                {
                    stateLabel.text = "#Green#" + Config.GetDictionary(523003)._CN;
                }
 
            }
            baseIndex++;
        }
    }

    public void RefreshState()
    {
        for (int i = 1; i <= mMaxSoulsPerPage; i++)
        {
            UIToggle toggle = FindSubObject<UIToggle>(string.Format("{0}/Pos_{1}", mDefencePosObj, i));
            // Same slot-to-soul mapping as baseIndex in InitSouls, computed directly per slot.
            int soulIndex = mPage * mMaxSoulsPerPage + i - 1;
            if (soulIndex < Singleton<SoulManager>.Instance.SoulCount)
            {
                SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[soulIndex];
                // Checks every soul whose position equals Pos; with Pos still 0, every soul at
                // position 0 is checked.
                if(data.Pos == Pos)
                {
                    toggle.Set(true);
                }
                else 
                {
                    toggle.Set(false);
                }
            }
            else
            {
                toggle.Set(false);
            }

        }
    }

    public void OnClickBackBtn(GameObject btn)
    {
        Hide(true);
    }

    public void OnClickSaveBtn(GameObject btn)
    {
        // Only the first checked slot is acted on, because the return below ends the scan.
        for (int i = 1; i <= mMaxSoulsPerPage; i++)
        {
            UIToggle toggle = FindSubObject<UIToggle>(string.Format("{0}/Pos_{1}", mDefencePosObj, i));
            if (toggle.value)
            {
                // mSelectedIndex is taken from the checked slot.
                mSelectedIndex = mPage * mMaxSoulsPerPage + i - 1;
                SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[mSelectedIndex];
                if (data.Pos == 100)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523006)._CN, Color.red, 0);
                }
                SoulBase soulBase = Config.GetSoulBase(data.SoulId);
                // The callback reads the mSelectedIndex field when the player confirms, not when
                // the dialog opens, and data.Pos is the value captured now.
                TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", string.Format(Config.GetDictionary(523007)._CN, soulBase.name), ConfirmTipsType.Cancel_Ok_Button, () =>
                {
                    CGAskChangeSoulPos msg = new CGAskChangeSoulPos();
                    msg.DesPos = Pos;
                    msg.SrcSoulIndex = mSelectedIndex;
                    msg.SrcPos = data.Pos;
                    // -1 marks the target as a position rather than another soul, matching the
                    // drop-on-position request in SoulDragableBtn.
                    msg.DesSoulIndex = -1;
                    SingletonObject<NetManager>.Instance.SendToGameServer(msg);
                }, null);

                return;
            }
        }
        // Nothing checked: if a soul already holds Pos, offer to move it out.
        SoulData rest = Singleton<SoulManager>.Instance.GetDefenceSoul(Pos);
        if (rest != null)
        {
            TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", Config.GetDictionary(523008)._CN, ConfirmTipsType.Cancel_Ok_Button, () =>
            {
                CGAskChangeSoulPos msg = new CGAskChangeSoulPos();
                msg.DesPos = 0;
                // The request needs a list index, so it is looked up again from the soul's id.
                msg.SrcSoulIndex = Singleton<SoulManager>.Instance.GetSoulIndex(rest.SoulId);
                msg.SrcPos = rest.Pos;
                msg.DesSoulIndex = -1;
                SingletonObject<NetManager>.Instance.SendToGameServer(msg);
            }, null);
        }
    }

    public void OnClickToggle(GameObject btn)
    {
        int i = (int)UIEventListener.Get(btn).parameter;
        // Slot 3 on page 0 gives soul index 2.
        int soulIndex = i + mPage * mMaxSoulsPerPage  - 1;
        mSelectedIndex = soulIndex;
        SoulData data = Singleton<SoulManager>.Instance.SoulsInfo[mSelectedIndex];

        UIImageButton saveBtn = FindSubObject<UIImageButton>(mSaveBtn);
        UIToggle select = FindSubObject<UIToggle>(string.Format("{0}/Pos_{1}", mDefencePosObj, i));
        // A soul at Pos 100 cannot be chosen: its toggle is unchecked and the previously
        // remembered slot, if any, is checked again.
        if(data.Pos == 100)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(523006)._CN, Color.red, 0);
            select.Set(false);
            if (lastselect > 0)
            {
                UIToggle last = FindSubObject<UIToggle>(string.Format("{0}/Pos_{1}", mDefencePosObj, lastselect));
                last.Set(true);
            }

        }
        else 
        {
            saveBtn.isEnabled = true;
            // Clicking the remembered slot again unchecks it and sets lastselect to -1, so the
            // next click on it counts as a new choice.
            if (lastselect == i)
            {
                lastselect = -1;
                select.Set(false);
            }
            else 
            {
                lastselect = i;
            }
        }
    }
}
