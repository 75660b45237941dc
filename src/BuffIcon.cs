/*
 * Shows the player's active buffs as icons in two rows of up to five slots. AddBuff records each
 * buff with an expiry tick, and OnBuffListChange rebuilds both rows from that list. Each frame,
 * SelfUpdate either drops expired entries and rebuilds, or only counts down the lower row's
 * labels. Awake caches each slot's sprite and label into upSlot and downSlot, and Start then
 * clears them, so ClearAll depends on Awake having filled every slot. Clicking a lower-row icon
 * opens a description box with that buff's name and text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SHJXCORE;

public class BuffIcon : PanelBase
{
    const string mUp           = "Up";
    const string mDown         = "Down";
    const string mDescLabel    = "Desc/label2";
    const string mDescTitleLabel    = "Desc/label";
    const string mDesc         = "Desc";
	const string mBuffNum		= "Up/BuffNum";
    /// <summary>
    /// Slots per row; Awake looks for children named "0" to "4" under each row.
    /// </summary>
    public const int MAX_BUFF_ICON = 5;
    /// <summary>
    /// Horizontal spacing of slots, so slot 3 sits at local x = 150.
    /// </summary>
    public const int GAP_UP        = 50;
    public const int GAP_DOWN      = 50;

	UILabel descTitleLabel;
    UILabel descLabel;
	UILabel buffNumlabel;
    
    Transform transDesc;
    Transform transDown;
    Transform transUp;
	/// <summary>
	/// Icons actually placed in both rows, not the size of buffList; buffs beyond five per row are
	/// not counted.
	/// </summary>
	int buffIconNum = 0;

    /// <summary>
    /// Matches SkillBuff.showPos, and AddBuff rejects any other value.
    /// </summary>
    enum BuffPos
    {
        BP_UP   = 1,
        BP_DOWN = 2
    }

    struct BuffParams
    {
        /// <summary>
        /// Absolute Environment.TickCount in milliseconds at which the buff expires.
        /// </summary>
        public int      endTime;
        public SkillBuff tbl;
    }

    struct BuffParamsInternal
    {
        public UISprite sprite;
        public UILabel label;
        public SkillBuff tbl;
        /// <summary>
        /// Seconds shown on the lower label; -1 marks an empty slot.
        /// </summary>
        public float countdown;
    }

    /// <summary>
    /// Newest entry is last; OnBuffListChange walks it backwards, so the most recent buffs take the
    /// first slots.
    /// </summary>
    List<BuffParams> buffList= new List<BuffParams>();
    BuffParamsInternal[] upSlot   = new BuffParamsInternal[MAX_BUFF_ICON];
    BuffParamsInternal[] downSlot = new BuffParamsInternal[MAX_BUFF_ICON];

    /// <summary>
    /// Any missing top-level child stops setup at that point. For each slot, the upper entry is
    /// stored only if its sprite exists, and the lower entry only if its sprite and "countdown"
    /// label both exist. The click handler is attached once the lower sprite is found, even if its
    /// label is missing.
    /// </summary>
    void Awake()
    {
        transDesc = transform.FindChild(mDesc);
		if (transDesc == null)
			return;
        descLabel = transform.FindChild(mDescLabel).GetComponent<UILabel>();
        if (descLabel == null)
            return;
		buffNumlabel = transform.FindChild(mBuffNum).GetComponent<UILabel>();
		if (buffNumlabel == null)
			return;
		descTitleLabel = transform.FindChild(mDescTitleLabel).GetComponent<UILabel>();
		if (descTitleLabel == null)
			return;
        transUp = transform.FindChild(mUp);
        if (transUp == null)
            return;
        transDown = transform.FindChild(mDown);
        if (transDown == null)
            return;

        for (int i = 0; i < MAX_BUFF_ICON; i++)
        {

            Transform upTransform = transUp.FindChild(i.ToString());
            Transform downTransform = transDown.FindChild(i.ToString());
            if (upTransform == null || downTransform == null)
                continue;

            Vector3 pos = Vector3.zero;
            pos.x= i * GAP_UP;
            upTransform.localPosition = pos;
            pos.x= i * GAP_DOWN;
            downTransform.localPosition = pos;

		    BuffParamsInternal buffParams; 
            buffParams.sprite = null;
            buffParams.label = null;
            buffParams.tbl = null;
            buffParams.countdown = -1f;

            UISprite upSprite = upTransform.GetComponent<UISprite>();
            if (upSprite == null)
                continue;
            buffParams.sprite = upSprite;
            upSlot[i] = buffParams;

            UISprite downSprite = downTransform.GetComponent<UISprite>();
            if (downSprite == null)
                continue;
            UIEventListener.Get(downTransform.gameObject).onClick += OnClickDownBtn;

            Transform downLabelTransform = downTransform.FindChild("countdown");
            if (downLabelTransform == null)
                continue;
            UILabel downLabel = downLabelTransform.GetComponent<UILabel>();
            if (downLabel == null)
                continue;

            buffParams.sprite = downSprite;
            buffParams.label  = downLabel;
            downSlot[i] = buffParams;
        }
    }

    /// <summary>
    /// The slot index comes from the clicked object's name, which Awake looked up as "0" to "4"; a
    /// name that fails to parse gives 0. A slot with an empty sprite name holds no buff, so nothing
    /// opens. Exceptions are logged, not thrown.
    /// </summary>
    private void OnClickDownBtn(GameObject btn)
    {
        try
        {
            int id = 0;
            int.TryParse( btn.name, out id );

            if (string.IsNullOrEmpty(downSlot[id].sprite.spriteName))
                return;

            ActiveDesc(true);
            descLabel.text = Config.GetDictionary(downSlot[id].tbl.discribe )._CN;
			descTitleLabel.text = Config.GetDictionary( downSlot[id].tbl.name)._CN;
        }
        catch (Exception e)
        {
            LogManager.Log( e.Message, LogType.Error );
        }
    }

    void Start()
    {
        ClearAll();
        transDesc.gameObject.SetActive(false);

        ActiveDesc(false);

        RefreshBuffNum();
    }

    /// <summary>
    /// Removes only the first entry with this id. Because AddBuff always calls this first, each id
    /// appears at most once, and re-adding a buff restarts its expiry and makes it the newest.
    /// </summary>
    void DeleteWhenExist(int tableId)
    {
        for (int i = 0; i < buffList.Count; i++)
        {
            if (buffList[i].tbl != null)
            {
                if (buffList[i].tbl.id == tableId){
                    buffList.RemoveAt(i);
                    return;
                }
            }
        }
    }

    public void AddBuff( int tableId )
    {
        SkillBuff table = Config.GetSkillBuff(tableId);
        AddBuff(table);
    }

    /// <summary>
    /// Ignores null tables, non-positive durations, positions other than up or down, and empty
    /// icons. buffLast is added to TickCount, so it is in milliseconds: TickCount 100000 plus
    /// buffLast 5000 gives endTime 105000.
    /// </summary>
    public void AddBuff( SkillBuff table )
    {
        if (table == null)
            return;
        if (table.buffLast <= 0)
            return;
        if (table.showPos != (int)BuffPos.BP_UP && table.showPos != (int)BuffPos.BP_DOWN)
            return;
        if (string.IsNullOrEmpty(table.icon))
            return;

        DeleteWhenExist(table.id);
        BuffParams p;
        p.tbl = table;
        p.endTime = Environment.TickCount + table.buffLast;
        buffList.Add(p);

        OnBuffListChange();
    }

    /// <summary>
    /// Empties every slot and hides its objects; this throws if Awake left any slot without its
    /// sprite or label.
    /// </summary>
    void ClearAll()
    {
        for (int i = 0; i < MAX_BUFF_ICON; i++)
        {
			upSlot[i].sprite.spriteName = string.Empty;
			upSlot[i].tbl = null;
			upSlot[i].countdown = -1f;
			downSlot[i].sprite.spriteName = string.Empty;
			downSlot[i].label.text = string.Empty;
			downSlot[i].tbl = null;
			downSlot[i].countdown = -1f;
			NGUITools.SetActive(upSlot[i].sprite.gameObject, false);
			NGUITools.SetActive(downSlot[i].sprite.gameObject, false);
			NGUITools.SetActive(downSlot[i].label.gameObject, false);
        }
    }
		
	void RefreshBuffNum ()
	{
		if (buffNumlabel != null) {
			buffNumlabel.text = "BUFF x" + buffIconNum;
		}
	}

    /// <summary>
    /// Upper-row buffs get icons only, while lower-row buffs also get a countdown. For example,
    /// endTime 105000 checked at tick 102500 gives 2.5, shown as "2.5s".
    /// </summary>
    void OnBuffListChange()
    {
        ClearAll();
        int upIndex = 0;
        int downIndex = 0;

        for (int i = buffList.Count-1; i >= 0; i--)
        {
            BuffParams buff = buffList[i];

            if (buff.tbl == null)
                continue;

            if (buff.tbl.showPos == (int)BuffPos.BP_UP)
            {
                if (upIndex < MAX_BUFF_ICON)
                {
                    upSlot[upIndex].tbl = buff.tbl;
                    upSlot[upIndex].sprite.spriteName = buff.tbl.icon;
                    NGUITools.SetActive(upSlot[upIndex].sprite.gameObject, true);
                    upIndex++;
                }
            }
            else if (buff.tbl.showPos == (int)BuffPos.BP_DOWN)
            {
                if (downIndex < MAX_BUFF_ICON)
                {
                    
                    downSlot[downIndex].tbl = buff.tbl;
                    downSlot[downIndex].sprite.spriteName = buff.tbl.icon;

                    float countdown = (buff.endTime - Environment.TickCount) / (1000f);
                    downSlot[downIndex].label.text = string.Format("{0:N1}s", countdown);
                    downSlot[downIndex].countdown = countdown;

                    NGUITools.SetActive(downSlot[downIndex].sprite.gameObject, true);
                    NGUITools.SetActive(downSlot[downIndex].label.gameObject, true);
                    downIndex++;
                }
            }
        }
		buffIconNum = upIndex + downIndex;
		RefreshBuffNum ();
    }

    /// <summary>
    /// Counts down every lower slot, empty ones included, clamped at 0. Only slots with a sprite
    /// name show text.
    /// </summary>
    void UpdateLiveTime()
    {
        for (int i = 0; i < MAX_BUFF_ICON; i++)
        {
            downSlot[i].countdown -= Time.deltaTime;
            if (downSlot[i].countdown < 0f)
            {
                downSlot[i].countdown = 0f;
            }

            if (!string.IsNullOrEmpty(downSlot[i].sprite.spriteName))
            {
                downSlot[i].label.text = string.Format("{0:N1}s", downSlot[i].countdown);
            }
            else
            {
                downSlot[i].label.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Indices are collected from high to low, so removing them in that order never shifts an index
    /// still waiting to be removed; [4, 1] removes 4 and then 1. A rebuild recomputes the
    /// countdowns from TickCount, and otherwise the labels tick down by frame time.
    /// </summary>
    protected override void SelfUpdate()
    {
        base.SelfUpdate();

        {
            List<int> removeIndex = new List<int>();
            for (int i = buffList.Count - 1; i >= 0; i-- )
            {
                if (Environment.TickCount >= buffList[i].endTime)
                {
                    removeIndex.Add(i);
                }
            }
            foreach (int i in removeIndex)
            {
                buffList.RemoveAt(i);
            }
            if (removeIndex.Count > 0)
            {
                OnBuffListChange();
            }
            else
            {
                UpdateLiveTime();
            }
        }
    }

    /// <summary>
    /// Toggles the same description box as ActiveDesc.
    /// </summary>
    void ActiveDown(bool active)
    {
        NGUITools.SetActive(transDesc.gameObject, active);
    }

    void ActiveDesc(bool active)
    {
        NGUITools.SetActive(transDesc.gameObject, active);
    }
}
