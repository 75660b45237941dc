/// <summary>
/// Basic identity shared by every object data record.
/// </summary>
public interface IObjectData
{

    bool isInit
    {
        get;
        set;
    }
    /// <summary>
    /// playerId is an int, while guid in IPlayerData is a long.
    /// </summary>
    int playerId
    {
        get;
        set;
    }
    string charName
    {
        get;
        set;
    }
}

/// <summary>
/// Full character record. Each element has an attack, a strength and a reduction value.
/// </summary>
public interface IPlayerData : IObjectData
{
    long guid { get; set; }//角色的id，由于唯一
    int careerId { get; set; }   //玩家的职业ID
    int sexId { get; set; }      //玩家性别Id;

    int level { get; set; }      //等级
    int con { get; set; }         //体质
    int strength { get; set; }      //力量
    int spirit { get; set; }        //灵力
    int agility { get; set; }       //敏捷
    int maxhp { get; set; }       //血量上限
    /// <summary>
    /// Nothing here keeps curHp within maxhp or curMp within maxmp.
    /// </summary>
    int curHp { get; set; }       //当前血量
    int maxmp { get; set; }       //蓝量上限
    int curMp { get; set; }       //当前的蓝量
    int pAtk { get; set; }        //物理攻击力
    int mAtk { get; set; }        //法术攻击力
    int pDef { get; set; }        //物理防御
    int mDef { get; set; }       //法术防御
    int hit { get; set; }         //命中
    int miss { get; set; }        //闪避
    int crit { get; set; }        //暴击
    int critResist { get; set; }  //抗暴击
    int through { get; set; }     //穿透
    int patty { get; set; }       //伤害减免
    int criticalHit { get; set; } //暴击强度
    int strDefuse { get; set; }    //强度减免
    int damageInc { get; set; }    //增伤
    int damageRedu { get; set; }   //减伤

    int iceAtk { get; set; }       //冰系攻击力
    int iceResist { get; set; }    //冰系强度
    int iceRedu { get; set; }      //冰系减免
    int fireAtk { get; set; }      //火系攻击力
    int fireResist { get; set; }   //火系强度
    int fireRedu { get; set; }     //火系减免
    int rayAtk { get; set; }       //雷系攻击力
    int rayResist { get; set; }    //雷系强度
    int rayRedu { get; set; }      //雷系减免
    int poisonAtk { get; set; }      //毒系攻击力
    int poisonResist { get; set; }     //毒系强度
    int poisonRedu { get; set; }     //毒系减免

    int weaponId { get; set; }   //武器id
    int weaponStarLevel { get; set; }       //武器星级

    int clothesId { get; set; }   //衣服id


    /// <summary>
    /// gangId is a long like guid, not an int like playerId.
    /// </summary>
    long gangId { get; set; }    //帮会id
    string gangName { get; set; }  //帮会名字

    int atkSpeed { get; set; } //攻击速度
}
