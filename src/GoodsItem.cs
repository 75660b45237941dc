/*
 * Fills one shop entry from a Msg_GoodsInfo and turns a tap on it into a purchase-check request to
 * the game server. Init must run first to cache the child labels, markers and icon and to hook the
 * click. SetGoodsInfo then sets the name, price, tag marker and icon, and decides which promotion
 * badges show using config constants and the charge status. OnBtnClick sends CGGoodsCanBuy only
 * when ChargeDataModel has no check pending and no delay running, then sets both so that repeated
 * taps are held back.
 */
using UnityEngine;
using selnero.message;

public class GoodsItem : MonoBehaviour
{
    private const string mName = "Name";
    private const string mInfo = "Info";
    private const string mPrice = "Price";
    private const string mBoom = "Boom";
    private const string mBoomEx = "BoomEx";
    private const string mHongLi = "HongLi";
    private const string mTips = "Tips";
    private const string mIcon = "Icon";

    private const string mtext = "text";

    private UILabel name;
    private UILabel info;
    private UILabel price;

    private UILabel atext;

    private Transform boom;
    private Transform boomEx;
    private Transform hongli;
    private Transform tips;
    private UISprite icon;

    private Msg_GoodsInfo goodsInfo;

    private UIButton selfBtn;

    private string[] iconNames = { "tsd_15_chongzhi" , "tsd_16_chongzhi" , "tsd_17_chongzhi" , "tsd_18_chongzhi" , "tsd_19_chongzhi" , "tsd_20_chongzhi" , "tsd_24_chongzhi" , "yongjiu" };

    /// <summary>
    /// Each child is looked up by name and most are dereferenced at once, so a missing Name, Info,
    /// Price, text or Icon child throws here.
    /// </summary>
    public void Init()
    {
        name = transform.FindChild(mName).GetComponent<UILabel>();
        info = transform.FindChild(mInfo).GetComponent<UILabel>();
        price = transform.FindChild(mPrice).GetComponent<UILabel>();
        atext = transform.FindChild( mtext ).GetComponent<UILabel>();

        boom = transform.FindChild(mBoom);
        boomEx = transform.FindChild(mBoomEx);
        hongli = transform.FindChild(mHongLi);

        tips = transform.FindChild(mTips);

        icon = transform.FindChild(mIcon).GetComponent<UISprite>();

        selfBtn = GetComponent<UIButton>();

        EventDelegate.Add(selfBtn.onClick , OnBtnClick);
    }

    public void SetGoodsInfo( Msg_GoodsInfo goodsInfo )
    {
        this.goodsInfo = goodsInfo;

        name.text = this.goodsInfo.Goodsname;
		bool isBoomEx = false;

		// The extra-rebate badge is hidden first. It is shown again below only if this item
		// matches the rebate_info constant and its ChargeStatus is not 1.
		NGUITools.SetActive( boomEx.gameObject , false);

	    Constant cons = Config.GetConstant("rebate_info");
	    if (cons != null)
	    {
		    if (cons.constant5 == goodsInfo.Goodsid)
		    {
			    isBoomEx = true;
			    NGUITools.SetActive(boomEx.gameObject, !(goodsInfo.ChargeStatus == 1));
				NGUITools.SetActive(boom.gameObject, false);
		    }
			// Boom is hidden whenever the rebate_info constant exists, whether or not this item
			// matched it.
			NGUITools.SetActive(boom.gameObject, false);
	    }

		bool isHongLi = false;

		Constant consLogin = Config.GetConstant( "login_reward" );
		if ( consLogin != null )
		{
			if (consLogin.constant2 == goodsInfo.Goodsid)
			{
				isHongLi = true;
				// Items matching the login_reward constant show the hongli marker unless
				// ChargeStatus is 1. The flag set here keeps these items out of the regular badge
				// logic below.
				NGUITools.SetActive(hongli.gameObject, !(goodsInfo.ChargeStatus == 1) );
				NGUITools.SetActive(boom.gameObject, false);
			}
			NGUITools.SetActive(boom.gameObject, false);
		}

        string str = this.goodsInfo.Goodsname;
        // The gold amount is parsed from the name with the currency word removed; for example,
        // "6480元宝" gives 6480. If parsing fails, gold stays 0, so the jintu branch picks the 0.5
        // text.
        str = str.Replace( "元宝" , string.Empty );
        int gold ;
		bool num = int.TryParse( str , out gold );

		if (!isBoomEx && !isHongLi)
		{
			if (goodsInfo.ChargeStatus == 1)
			{
				NGUITools.SetActive(boom.gameObject, true);
				if (VersionManager.vt == versionType.jintu)
				{
					// The comparison is strictly greater than 100000, so a name of exactly 100000
					// falls to the 0.5 text.
					if (gold > 100000)
					{
                        boom.gameObject.transform.GetChild(0).GetComponent<UILabel>().text = "充值1倍元宝 赠1倍绑元";
					}
					else
					{
						boom.gameObject.transform.GetChild(0).GetComponent<UILabel>().text = "充值1倍元宝 赠0.5倍绑元";
					}
				}
				else
				{
					boom.gameObject.transform.GetChild(0).GetComponent<UILabel>().text = "充值1.5倍元宝 赠0.5倍绑元";
				}
				
				if (num)
				{
					gold /= 200;
				}                
			}
			else
			{
				NGUITools.SetActive(boom.gameObject, (this.goodsInfo.Firstgift > 0));
				NGUITools.SetActive(boom.gameObject, true);
				if (VersionManager.vt == versionType.jintu)
				{
		            boom.gameObject.transform.GetChild(0).GetComponent<UILabel>().text = "首充3倍元宝";
				}
				else
				{
					boom.gameObject.transform.GetChild(0).GetComponent<UILabel>().text = "首充2倍元宝 赠1倍绑元";
				}
				
				if (num)
				{
					gold /= 200;
				}                
			}	
		}
        // The price is shown as the RMB amount plus the currency suffix; for example, 30 becomes
        // "30 元".
        price.text = this.goodsInfo.Rmbprice + " 元";

        switch( goodsInfo.Goodsid )
        {
            case 3:
                atext.text = "开启GM1商城权限";
                break;
            case 4:
                atext.text = "开启GM2商城权限";
                break;
            case 5:
                atext.text = "开启GM3商城权限";
                break;
            case 6:
                atext.text = "开启GM4商城权限";
                break;
            case 7:
                atext.text = "开启GM5商城权限";
                break;
            case 8:
                atext.text = "开启GM6商城权限";
                break;
            default:
                atext.text = string.Empty;
                break;
        }

        atext.text = string.Empty;

        // Shows only the tag child whose index is Goodstag minus 1; for example, Goodstag 2 shows
        // child 1. A Goodstag of 0, or one above the child count, hides every child.
        for (int i = 0; i < tips.childCount; i++)
        {
            NGUITools.SetActive(tips.GetChild(i).gameObject, this.goodsInfo.Goodstag == i + 1);
        }

       icon.spriteName = goodsInfo.Icon;

        // Brief alone decides the final visibility of boom, overriding every earlier boom setting.
        // When boom is shown, the first UILabel found under it gets the Brief text in place of the
        // promotion text set above.
        if ( this.goodsInfo.Brief.Length > 0 )
        {
            boom.gameObject.SetActive(true);

            UILabel[] labels = boom.GetComponentsInChildren<UILabel>();
            if (labels.Length > 0)
            {
                labels[0].text = this.goodsInfo.Brief;
            }
        }
        else
            boom.gameObject.SetActive(false);

        
    }

    private void ShowBoom( Transform boom , bool bShow , int nTag )
    {
        boom.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Every branch shows boom except type 2, which hides it, whatever the price tier. Every path
    /// returns an empty string.
    /// </summary>
    private string SetupIcon( int type , int nRmbPrice , int nTag , UISprite icon , Transform boom )
    {
        if( type == 2 )
        {
            ShowBoom( boom , false , nTag );

            return string.Empty;
        }

        if ( nRmbPrice <= 10 )
        {
            ShowBoom( boom , true , nTag );
            return string.Empty;
        }
        if ( nRmbPrice <= 50 )
        {
            ShowBoom( boom , true , nTag );
            return string.Empty;
        }
        if ( nRmbPrice <= 100 )
        {
            ShowBoom( boom , true , nTag );
            return string.Empty;
        }
        if ( nRmbPrice <= 200 )
        {
            ShowBoom( boom , true , nTag );
            return string.Empty;
        }
        if ( nRmbPrice <= 500 )
        {
            ShowBoom( boom , true , nTag );
            return string.Empty;
        }
        if ( nRmbPrice <= 1000 )
        {
            ShowBoom( boom , true , nTag );
            return string.Empty;
        }

        ShowBoom( boom , true , nTag );
        return string.Empty;
    }

    /// <summary>
    /// The same dictionary tip (9558) is shown for a pending check and for a running delay. The
    /// request is sent only when neither holds, and isCheckCanBuy is then set so that the next tap
    /// is refused until something resets it.
    /// </summary>
    private void OnBtnClick()
    {
        if (ChargeDataModel.Instance.isCheckCanBuy)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red, 0f);
            return;
        }

        if (ChargeDataModel.Instance.chargeDelay > 0)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(9558)._CN, Color.red, 0f);
            return;
        }


        CGGoodsCanBuy canBuy = new CGGoodsCanBuy();
        canBuy.GoodsId = goodsInfo.Goodsid;
        NetManager.Instance.SendToGameServer(canBuy);
     
        // The flag and the delay are set after sending, so they gate later taps, not this one.
        ChargeDataModel.Instance.isCheckCanBuy = true;

        ChargeDataModel.Instance.TickForChargeDelay();
    }
}
