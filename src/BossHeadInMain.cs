/*
 * Drives a boss health display that splits the boss's maximum hit points into five stacked bar
 * segments. SetBossHead stores the tracked SpritePlayer, and after a Reset CalcuInfo first lays
 * out the segments from current health. Each frame Update calls RefreshHeadInfo, which tweens the
 * active segment's fill through iTween, whose callback UpdateHpBar writes it. The object is
 * deactivated at once when the tracked player is null, and two seconds after the lowest segment
 * reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;
using selnero.message;

public class BossHeadInMain : MonoBehaviour
{
    private UISprite CurFg;
    private UILabel nameLabel;
    private UILabel hpLabel;
    private UILabel levelLabel;
    private Transform fg;
    
    private List<UISprite> fgs = new List<UISprite>();
    private UISprite bossIconSprite;

    private SpritePlayer bc;
    
    private float curHpPercent;
    private float lastHpPercent;

    private bool isFirst;

    private int perHp;
    private int curIndex;

    private string updateFuncName = "UpdateHpBar";

    private UIToggle npcToggle = null;

    void Awake()
    {
        fg = transform.FindChild("1_HPBar");
        for (int i = 0; i < fg.childCount; i++)
        {
            fgs.Add(fg.GetChild(i).GetComponent<UISprite>());
        }
        Transform background = transform.Find("NpcButton/Background");
        UIEventListener.Get(background.gameObject).onClick += OnBackgroundClick;
        levelLabel = transform.FindChild("2_LevelLabel").GetComponent<UILabel>();
        nameLabel = transform.FindChild("3_NameLabel").GetComponent<UILabel>();
        hpLabel = transform.FindChild("4_HpLabel").GetComponent<UILabel>();
        bossIconSprite = transform.FindChild("6_NpcIcon").GetComponent<UISprite>();
        npcToggle = bossIconSprite.GetComponent<UIToggle>();
        UIButton bugbutton = transform.FindChild("NpcButton/Bug").GetComponent<UIButton>();
        EventDelegate.Add(bugbutton.onClick, OnBugSubmitButtonClick);
    }

    void Update()
    {
        if (bc != null)
        {
            RefreshHeadInfo(bc);
        }
        else if (bc == null)
        {
            Destory();
        }

        if (curIndex == 0)
        {
            if (curHpPercent <= 0)
            {
                Invoke("Destory", 2.0f);
            }
        }
    }

    public void SetBossHead(SpritePlayer bc)
    {
        // CalcuInfo runs once per Reset cycle, before bc is stored, so the segments match the
        // health at the moment the head is first shown.
        if (!isFirst)
        {
            isFirst = true;
            CalcuInfo(bc);
        }

        this.bc = bc;
        if (bc != null)
        {
            MonsterBase monsterbase = Config.GetMonsterBase(bc.dummyPlayer.modelId);
            if (monsterbase != null)
            {
                bossIconSprite.spriteName = monsterbase.iconResID;
            }
            nameLabel.text = bc.name;
            levelLabel.text = bc.level + string.Empty;
            RefreshHeadInfo(bc);
        }
    }

    private void CalcuInfo(SpritePlayer bc)
    {
        if (bc == null)
        {
            return;
        }
        // Each segment covers a fifth of max HP, using integer division: maxhp 1000 gives perHp
        // 200, and index 4 is the top segment.
        perHp = bc.maxhp / 5;
        curIndex = 4;
        if (bc.maxhp != bc.curHp)
        {
            // Example: curHp 650 with perHp 200 gives tmp 3, so only segment 4 is emptied and
            // curIndex ends at 3; the remainder 50 makes the active segment a quarter full.
            int tmp = bc.curHp / perHp;
            while (tmp < curIndex)
            {
                if (curIndex > 0)
                {
                    fgs[curIndex].fillAmount = 0.0f;
                    curIndex--;
                }
            }

            int surHp = bc.curHp % perHp;
            curHpPercent = (float)surHp / (float)perHp;
            UpdateHpBar(curHpPercent);
        }
    }

    private void RefreshHeadInfo(SpritePlayer bc)
    {
        if (bc.maxhp != bc.curHp)
        {
            int tmp = bc.curHp / perHp;
            // Unlike CalcuInfo, this lowers curIndex by at most one step per call, so a hit that
            // crosses several segments takes several frames.
            if (tmp < curIndex)
            {
                if (curIndex > 0)
                {
                    fgs[curIndex].fillAmount = 0.0f;
                    curIndex--;
                }
            }

            int surHp = bc.curHp % perHp;

            curHpPercent = (float)surHp / (float)perHp;
            float curHp = fgs[curIndex].fillAmount;
            SetHpBar(curHp, curHpPercent);
        }

        // The percentage is rounded up, so 1 HP out of 1000 still shows 1%.
        hpLabel.text = Mathf.CeilToInt(((float)bc.curHp / (float)bc.maxhp) * 100) + "%";
    }


    void Destory()
    {
        gameObject.SetActive(false);
    }

    public SpritePlayer GetBroadcastControl()
    {
        return bc;
    }

    private void SetHpBar(float curHpValue, float toHpValue)
    {
        if (curHpValue == toHpValue)
        {
            return;
        }

        // A new tween starts only when the target changes. Reset sets lastHpPercent to -1 so any
        // non-negative first target differs from it, and the same-named tween is stopped first so
        // two tweens never write one segment.
        if (toHpValue != lastHpPercent)
        {
            lastHpPercent = toHpValue;
            iTween.StopByName(gameObject, updateFuncName);
            // Emptying a segment uses 0.8 and a partial drop uses 0.4, tripled to 2.4 or 1.2, and
            // passed as iTween's speed, not its time.
            float timed = toHpValue <= 0.0f ? 0.8f : 0.4f;
            timed *= 3.0f;
            iTween.ValueTo(gameObject, iTween.Hash("from", curHpValue, "to", toHpValue, "speed", timed, "onupdate", updateFuncName, "name", updateFuncName));
        }
    }

    private void UpdateHpBar(float value)
    {
        fgs[curIndex].fillAmount = value;
    }

    void OnBugSubmitButtonClick()
    {
        BugSubmitPanel panel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
        if (panel == null)
        {
            UIControl.Instance.PanelManager.Init(UIControl.SecendLevelUIType.BugSubmit);
            panel = UIControl.Instance.PanelManager.GetPanel(Panels.BugSubmitPanel) as BugSubmitPanel;
        }
        panel.Show(true);
        npcToggle.value = false;
    }

    void OnBackgroundClick(GameObject button)
    {
        npcToggle.value = false;
    }

    /// <summary>
    /// Refills every segment and clears the tracked player and the first-use flag, so the next
    /// SetBossHead recomputes the layout through CalcuInfo.
    /// </summary>
    public void Reset()
    {
        bc = null;
        isFirst = false;
        curHpPercent = 1.0f;
        lastHpPercent = -1.0f;

        for (int i = 0; i < fgs.Count; i++)
        {
            fgs[i].fillAmount = 1.0f;
        }
    }
}
