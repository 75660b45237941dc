/*
 * One row of the per-player damage list. Init must be called first to bind the rank, name and
 * damage labels. Refresh writes a message's values, with the damage shortened through
 * Utility.GetShortNum, and Reset blanks all three labels.
 */
using UnityEngine;

using selnero.message;

// 玩家伤害信息，在副本之中的第二个面板

public class PlayerDamageInfo : MonoBehaviour
{

    const string mRank = "Rank";
    const string mName = "Name";
    const string mDamage = "Damage";

    UILabel rank;
    UILabel name;
    UILabel damage;

    Msg_DamageInfo myInfo;

    public void Init()
    {
        rank = transform.FindChild(mRank).GetComponent<UILabel>();
        name = transform.FindChild(mName).GetComponent<UILabel>();
        damage = transform.FindChild(mDamage).GetComponent<UILabel>();
    }

    // 刷新玩家伤害信息数据
    public void Refresh(Msg_DamageInfo info)
    {
        rank.text = info.Rank + string.Empty;
        name.text = info.Name;

        // The damage value is shortened by Utility.GetShortNum before it is shown.
        damage.text = Utility.GetShortNum(info.Damage) + string.Empty;
    }

    public void Reset()
    {
        rank.text = string.Empty;
        name.text = string.Empty;
        damage.text = string.Empty;
    }
}
