/*
 * One row in the team confirmation info panel, showing another member's name, head icon, level and
 * agreement state, with an optional item slot. Awake finds the child widgets, and InitPanel fills
 * them and starts a once-a-second Refresh that keeps the level in step with that player's
 * SpritePlayer. RefreshPanel replaces the state text when the member answers.
 */
using UnityEngine;

public class MemberConfirmInfo : MonoBehaviour
{
    private const string mName = "Name";
    private const string mIcon = "Icon";
    private const string mLv = "Level";
    private const string mState = "State";
    private const string mItemRoot = "Item";
    /// <summary>
    /// Paths with a slash go to grandchildren under the "Item" child.
    /// </summary>
    private const string mItemBg = "Item/Fore";
    private const string mItemIcon = "Item/Icon";
    private const string mState2 = "State2";

    private UILabel nameLabel;
    private UISprite headIcon;
    private UILabel lvLabel;
    private UILabel stateLabel;
    private Transform itemRoot;
    private UISprite itemBg;
    private UITexture itemIcon;
    private UILabel stateLabel2;
    /// <summary>
    /// Public so TeamConfirmInfoPanel can find this row by player id.
    /// </summary>
    public int playerId = 0;

    void Awake()
    {
        try
        {
            nameLabel = transform.FindChild(mName).GetComponent<UILabel>();
            headIcon = transform.FindChild(mIcon).GetComponent<UISprite>();
            lvLabel = transform.FindChild(mLv).GetComponent<UILabel>();
            stateLabel = transform.FindChild(mState).GetComponent<UILabel>();
            itemRoot = transform.FindChild(mItemRoot).GetComponent<Transform>();
            itemBg = transform.FindChild(mItemBg).GetComponent<UISprite>();
            itemIcon = transform.FindChild(mItemIcon).GetComponent<UITexture>();
            stateLabel2 = transform.FindChild(mState2).GetComponent<UILabel>();
        }
        catch (UnityException e)
        {
            LogManager.Log("MemberConfirmInfo,Awake Error: " + e.StackTrace, LogType.Error);
        }
    }

    public void InitPanel(int playerId,string name, int career,int sexId, int level, bool showItem,int itemId)
    {
        try
        {
            this.playerId = playerId;
            nameLabel.text = name;
            // The head icon table is indexed first by career, then by sex id.
            headIcon.spriteName = GameDefines.ProfessionHeadIcon[career, sexId];
            lvLabel.text = level + string.Empty;
            // showItem decides which of two state labels carries the text: "State2" when the item
            // is shown, "State" otherwise. RefreshPanel has to be given the same flag to write to
            // the same label.
            itemRoot.gameObject.SetActive(showItem);
            if (showItem)
            {
                Item item = Config.GetItem(itemId);
                // When the item id is not found, the icon and frame color keep their old values,
                // but the state text is still set.
                if (null != item)
                {
                    itemIcon.mainTexture = ItemHelper.GetIconTexture(item);
                    itemBg.color = UIUtility.GetQualityColor(item.quality);
                }
                stateLabel2.text = Config.GetDictionary(302512)._CN;
            }
            else
            {
                stateLabel.text = Config.GetDictionary(302512)._CN;
            }

            // The first Refresh runs right away and then once every second for as long as this row
            // exists.
            InvokeRepeating("Refresh", 0, 1);
        }
        catch (UnityException e)
        {
            LogManager.Log("MemberConfirmInfo,InitPanel Error: " + e.StackTrace, LogType.Error);
        }       
    }
    public void RefreshPanel(string state, bool showItem)
    {
        if (showItem)
        {
            stateLabel2.text = state;
        }
        else
        {
            stateLabel.text = state;
        }
    }

    /// <summary>
    /// If the player is not found among other players, the level label keeps its last value.
    /// </summary>
    private void Refresh()
    {
        try
        {
            SpritePlayer player = SHJXCORE.Singleton<SpriteManager>.Instance.GetOtherPlayer(playerId);
            if (null != player)
            {
                lvLabel.text = player.level + string.Empty;
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("MemberConfirmInfo,Refresh Error: " + e.StackTrace, LogType.Error);
        }
    }
}
