using System;
using UnityEngine;

/**
 * 用于存储掉落物品的私有数据 不要把数据存储在DropItemControl里面
 */ 
public class DropData 
{
    /// <summary>
    /// Values start at 1, so a zero value is not a named state.
    /// </summary>
    public enum PickSign
    {
        UnPick = 1,
        FirstReadyPick = 2,
        SecondReadyPick = 3,
        FinishPick = 4,
    }
    /// <summary>
    /// 掉落品服务器数据
    /// </summary>
    public selnero.message.Msg_DropItem itemData = null;
    /// <summary>
    /// 掉落品类型：金币，经验,装备,道具,宝石、资源、金钱
    /// </summary>
    public int Type = 0;
    /// <summary>
    /// 物品等级（角色或装备）
    /// </summary>
    public int Level = 0;
    /// <summary>
    /// 物品品质（白绿蓝紫红金）
    /// </summary>
    public int Quality = 0;
    /// <summary>
    /// 物品属性 max
    /// </summary>
    public int Composition = 0;

    /// <summary>
    /// 掉落品的对象
    /// </summary>
    public DropItemControl itemObj = null;
    /// <summary>
    /// Each drop starts unpicked, and this flag tracks its pick progress.
    /// </summary>
    public PickSign pickSign = PickSign.UnPick;
}
