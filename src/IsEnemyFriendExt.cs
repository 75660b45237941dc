/*
 * Adds IsEnemy and IsFriend to DummyPlayer; each returns true whatever players are passed.
 */
using UnityEngine;

static public class IsEnemyFriendExt
{
    static public bool IsEnemy(this DummyPlayer DPself, DummyPlayer DPtar)
    {
        return true;
    }
    static public bool IsFriend(this DummyPlayer DPself, DummyPlayer DPtar)
    {
        return true;
    }
}
