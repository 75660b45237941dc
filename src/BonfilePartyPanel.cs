/*
 * Drinking-activity panel whose view follows BonfirePartyManager state through three modes:
 * ChoseDrink shows the drink grid, GoOnDrink shows only a continue button with the current drink's
 * icon, and StartDrink shows the progress bar and booze button and sets isDrinking. Each of these
 * mode switches resets the slider, the cooldown fill and the accumulator n together. While
 * drinking, Update adds frame time to n and writes n as a fraction of perTime (normal drinking) or
 * boozeDuring (booze mode) into the slider. When OnValueChange runs with the slider full, it
 * either reports the end of the booze or uses up one drink and syncs the count through the
 * manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class BonfilePartyPanel : PanelBase
{
    /// <summary>
    /// Child paths are relative to the panel root and are resolved once in Init; mDrinks is also
    /// used as the Constant config id in InitDrinks.
    /// </summary>
    private const string mBg = "0_Bg/0_Bg";
    private const string mDrinks = "Drinks";
    private const string mPrograss = "ProgressBar";
    private const string mSlider = "ProgressBar/UISlider";
    private const string mLabel = "ProgressBar/Label";
    private const string mBtnGoOn = "GoOn";
    private const string mBtnGoOnQuality = "GoOn/Quality";
    private const string mGoTexture = "GoOn/Icon";
    private const string mBtnBooze = "Booze";
    private const string mBoozeTexture = "Booze/Icon";
    private const string mLabBoozeQuality = "Booze/Quality";
    private const string mLabBoozeFill = "Booze/Invaild";
    private Transform bg;
    private UIGrid drinks;
    private Transform progress;
    private UISlider slider;
    private UILabel label;
    private UITexture goOnTexture;
    private UIButton btnGoOn;
    private UISprite quality;
    private UIButton booze;
    private UITexture boozeTexture;
    private UISprite boozeFill;
    private UISprite boozeQuality;

    /// <summary>
    /// Seconds collected for the current fill of the progress bar; the slider value is n divided by
    /// the active period, so n and slider.value are reset together.
    /// </summary>
    private float n; 
    /// <summary>
    /// Filled only by the first successful InitDrinks; later calls refresh these items instead of
    /// creating new ones.
    /// </summary>
    private List<DrinkItem> itemList = new List<DrinkItem>();

    public override void Init()
    {
        base.Init();
        bg = this.AddSubObject<Transform>(mBg);
        drinks = this.AddSubObject<UIGrid>(mDrinks);
        progress = this.AddSubObject<Transform>(mPrograss);
        slider = this.AddSubObject<UISlider>(mSlider);
        label = this.AddSubObject<UILabel>(mLabel);

        btnGoOn = this.AddSubObject<UIButton>(mBtnGoOn);
        goOnTexture = this.AddSubObject<UITexture>(mGoTexture);
        quality = this.AddSubObject<UISprite>(mBtnGoOnQuality);

        booze = this.AddSubObject<UIButton>(mBtnBooze);
        boozeTexture = this.AddSubObject<UITexture>(mBoozeTexture);
        boozeFill = this.AddSubObject<UISprite>(mLabBoozeFill);
        // The cooldown overlay starts empty, and Show clears it again each time the panel opens.
        boozeFill.fillAmount = 0;
        boozeQuality = this.AddSubObject<UISprite>(mLabBoozeQuality);

        EventDelegate.Add(booze.onClick, OnBoozeClick);
        EventDelegate.Add(btnGoOn.onClick, OnBtnGoOnClick);
    }

    public override void Show(bool active)
    {
        base.Show(active);
        boozeFill.fillAmount = 0;
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// Sets the slider to empty but leaves n as it is, so the next Update goes on from the old n.
    /// </summary>
    public void setSliderValueFull()
    {
        slider.value = 0;
    }

    void Update()
    {
        // Progress moves only while the activity is ongoing and the player is drinking; otherwise
        // the bar stays frozen.
        if (BonfirePartyManager.Instance.isOnGoing && BonfirePartyManager.Instance.isDrinking)
        {
            // In booze mode the bar fills only while it is below full and coolCd is at most 20.
            if (BonfirePartyManager.Instance.isBozzing)
            {   if (slider.value < 1 &&BonfirePartyManager.Instance.coolCd <= 20)
                {
                    n += Time.deltaTime;
                    
                    // Caps n at 2*boozeDuring-coolCd. For example, boozeDuring 5 and coolCd 8 give
                    // a cap of 2, so the slider stops at 0.4; coolCd 4 gives a cap of 6, so it can
                    // reach 1.
                    if (n > 2 * BonfirePartyManager.Instance.boozeDuring-BonfirePartyManager.Instance.coolCd)
                    {
                        n = 2 * BonfirePartyManager.Instance.boozeDuring - BonfirePartyManager.Instance.coolCd;
                    }
                    slider.value = n / BonfirePartyManager.Instance.boozeDuring;
                }
               
            }
            else
            {
                // Normal drinking fills over perTime seconds. With perTime 3, after 1.5 s the
                // slider reads 0.5.
                if (slider.value < 1)
                {
                    n += Time.deltaTime ;
                    slider.value = n / BonfirePartyManager.Instance.perTime ;
                }
                
            }
        }

    }


    /// <summary>
    /// The first call creates one DrinkItem per drink from the prefab and the Constant data. Later
    /// calls only refresh the existing items.
    /// </summary>
    public void InitDrinks()
    {
        if (itemList.Count > 0)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].Refresh();
            }
        }
        else
        {
            // If the prefab, the grid or the config is missing, the error is logged and the method
            // returns with the list still empty, so a later call tries again.
            GameObject go = Resources.Load(BonfirePartyManager.Instance.mDrinkPath) as GameObject;
            if (go == null)
            {
                Logger.LogError("资源加载失败 path: " + BonfirePartyManager.Instance.mDrinkPath);
                return;
            }

            if (drinks == null)
            {
                Logger.LogError("BonfilePartyPanel下面板资源未找到: Drinks");
                return;
            }

            Constant cons = Config.GetConstant(mDrinks);
            if (cons == null)
            {
                Logger.LogError("Constant配置查找失败,id: Drinks");
                return;
            }
            // constant7 is read in halves of width entries, and item i gets data[i] and
            // data[i+width]. For example, length 8 gives width 2 and the pairs (data[0],data[2])
            // and (data[1],data[3]). A length below 4 creates no items, and integer division drops
            // any remainder.
            int[] data = cons.constant7;
            int width = data.Length / 4;
            for (int i = 0; i < data.Length / 4; i++)
            {
                // Each copy is parented under the grid; copies without a DrinkItem component are
                // created but not tracked.
                GameObject obj = NGUITools.AddChild(drinks.gameObject, go);
                if (obj != null)
                {
                    DrinkItem d = obj.GetComponent<DrinkItem>();
                    if (d != null)
                    {
                        d.Init(data[i], data[i + width]);
                        itemList.Add(d);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Selection mode: clears all progress, shows the background and the drink grid, hides the bar
    /// and both buttons, then builds or refreshes the drinks.
    /// </summary>
    public void ChoseDrink()
    {
        slider.value = 0;
        boozeFill.fillAmount = 0;
        n = 0; 
        NGUITools.SetActive(bg.gameObject,true);
        NGUITools.SetActive(drinks.gameObject, true);
        NGUITools.SetActive(progress.gameObject, false);
        NGUITools.SetActive(booze.gameObject, false);
        NGUITools.SetActive(btnGoOn.gameObject, false);
        InitDrinks();
    }

    /// <summary>
    /// Continue mode: shows only the GoOn button with the icon and quality colour of curDrinkId,
    /// and also sets the booze icon ahead of time.
    /// </summary>
    public void GoOnDrink()
    {
        setBoozeTexture();
        boozeFill.fillAmount = 0;
        slider.value = 0;
        n = 0;
        NGUITools.SetActive(bg.gameObject, false);
        NGUITools.SetActive(drinks.gameObject, false);
        NGUITools.SetActive(progress.gameObject, false);
        NGUITools.SetActive(booze.gameObject, false);
        // If goOnTexture is missing, the icon is skipped but the button is still shown.
        if (goOnTexture != null)
        {
            Item drink = Config.GetItem(BonfirePartyManager.Instance.curDrinkId);
            if (drink != null)
            {
                goOnTexture.mainTexture = ItemHelper.GetIconTexture(drink);
                quality.color = UIUtility.GetQualityColor(drink.quality);
            }
        }
        NGUITools.SetActive(btnGoOn.gameObject, true);
    }


    /// <summary>
    /// Drinking mode: setting isDrinking lets Update start filling the bar.
    /// </summary>
    public void StartDrink()
    {
        setBoozeTexture();
        boozeFill.fillAmount = 0;
        slider.value = 0;
        n = 0;
        NGUITools.SetActive(bg.gameObject, false); 
        NGUITools.SetActive(drinks.gameObject, false);
        NGUITools.SetActive(progress.gameObject, true);
        NGUITools.SetActive(booze.gameObject, true);
        NGUITools.SetActive(btnGoOn.gameObject, false);
        BonfirePartyManager.Instance.isDrinking = true;
    }

    private void setBoozeTexture()
    {
        Item drink = Config.GetItem(BonfirePartyManager.Instance.curDrinkId);
        if (drink != null)
        {
            boozeTexture.mainTexture = ItemHelper.GetIconTexture(drink);
            boozeQuality.color = UIUtility.GetQualityColor(drink.quality);
        }
    }

    /// <summary>
    /// Closes the panel by unloading it through the base class.
    /// </summary>
    public void BreakDrink()
    {
        UnLoad(Panels.BonfilePartyPanel);
    }

    /// <summary>
    /// While coolCd is above 0, shows a red floating tip and does nothing else. Otherwise it resets
    /// the progress, asks the manager to booze and sets the label to dictionary entry 3066.
    /// </summary>
    private void OnBoozeClick()
    {
        if (BonfirePartyManager.Instance.coolCd>0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(7637)._CN, Color.red);
            return;
        }
        slider.value = 0;
        n = 0; 
        BonfirePartyManager.Instance.AskBooze();
        label.text =   Config.GetDictionary(3066)._CN;
    }

    /// <summary>
    /// Asks the manager to drink the currently selected drink id.
    /// </summary>
    private void OnBtnGoOnClick()
    {
        BonfirePartyManager.Instance.AskDrink(BonfirePartyManager.Instance.curDrinkId);
    }

    /// <summary>
    /// Acts only when the slider is full. In booze mode it resets and tells the manager the booze
    /// has ended. Otherwise it uses up one drink, updates the label and syncs. The bar resets only
    /// while drinks remain, so after the last drink it stays full and Update, which needs a value
    /// below 1, stops filling it.
    /// </summary>
    public void OnValueChange()
    {
        if (slider.value >= 1)
        {
            if (BonfirePartyManager.Instance.isBozzing)
            {
                slider.value = 0;
                n = 0; 
                BonfirePartyManager.Instance.NoticeBoozeEnd();
            }
            else
            {
                BonfirePartyManager.Instance.remainCount--;
                RefreshCount();
                BonfirePartyManager.Instance.SyncDrink();
                if (BonfirePartyManager.Instance.remainCount > 0)
                {
                    slider.value = 0;
                    n = 0;
                }

            }
        }
    }

    /// <summary>
    /// Updates the label only outside booze mode, and clamps the count at 0; remainCount -1 shows
    /// 0.
    /// </summary>
    public void RefreshCount()
    {
        if (!(BonfirePartyManager.Instance.isBozzing))
        {
            int count = BonfirePartyManager.Instance.remainCount;
            count = count <= 0 ? 0 : count;
            label.text = string.Format(Config.GetDictionary(3067)._CN, count);
        }
    }

    /// <summary>
    /// Fill equals min(coolCd, boozeCD)/boozeCD. For example, boozeCD 10 with coolCd 4 gives 0.4,
    /// and coolCd 15 gives 1. A coolCd of 0 empties the overlay.
    /// </summary>
    public void RefreshBooze(float coolCd)
    {
      
        if (coolCd == 0)
        {   
            boozeFill.fillAmount = 0;
        }
        else
        {
            float a = (coolCd >= BonfirePartyManager.Instance.boozeCD) ? BonfirePartyManager.Instance.boozeCD : coolCd;
            boozeFill.fillAmount = a / BonfirePartyManager.Instance.boozeCD;
        }
    }

    /// <summary>
    /// Resets the slider and n together, so the next Update fills from zero.
    /// </summary>
    public void restSlider()
    {
        slider.value = 0;
        n = 0;
    }
}
