/*
 * Drives one opponent row in an ArenaPanel list. setParent must be called before anything else: it
 * binds the labels, the "me" marker and the challenge button, and stores the parent. SetIndex
 * stores the slot index and rank entry and redraws the row. A challenge click passes both to the
 * parent's OnBtnChallengeClick.
 */
using UnityEngine;
using selnero.message;


public class PlayerInArena : MonoBehaviour
{
    private const string mChallenge = "Challenge";
    private const string mName = "Info/Name";
    private const string mRank = "Info/Rank";
    private const string mFight = "Info/Fight";
    private const string mMe = "me";

    private ArenaPanel parent;
    private int index;
    private Msg_RankItemInfo player;

    //共用属性
    private UILabel playerName;
    private UILabel playerRank;
    private UILabel playerFight;
    private UIImageButton challenge;
    private UnityEngine.Transform me;

    public void setParent(ArenaPanel p)
    {
        playerName = transform.FindChild(mName).GetComponent<UILabel>();
        playerRank = transform.FindChild(mRank).GetComponent<UILabel>();
        playerFight = transform.FindChild(mFight).GetComponent<UILabel>();
        me = transform.FindChild(mMe);

        challenge = transform.FindChild(mChallenge).GetComponent<UIImageButton>();
        // The handler is added on every call, so calling setParent more than once adds the handler
        // more than once.
        UIEventListener.Get(challenge.gameObject).onClick += OnChallengeClick;

        parent = p;
    }

    public void SetIndex(int i, Msg_RankItemInfo info)
    {
        index = i;
        player = info;
        RefreshUI();
    }

    /// <summary> 
    /// 刷新ui
    /// </summary>
    private void RefreshUI()
    {
        // With no rank entry the labels keep their previous text.
        if (player != null)
        {
            playerName.text = player.Name + " Lv" + player.Lv;
            // "[FFFF00]" is an NGUI inline color code that shows the rank number in yellow.
            playerRank.text = Config.GetDictionary(8614)._CN + "[FFFF00]" + player.Rank;
            playerFight.text = Config.GetDictionary(8615)._CN + player.CombatPower;
            // The "me" marker is shown only on the row whose player id matches the local player's
            // guid.
            NGUITools.SetActive(me.gameObject, PersonControl.Instance.guid == player.Playerid);
        }
    }

    private void OnChallengeClick(GameObject button)
    {
        parent.OnBtnChallengeClick(index, player);
    }
}
