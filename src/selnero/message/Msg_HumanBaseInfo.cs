/*
 * Packs 42 integer attributes into a protocol-buffer message whose shared base type is
 * PacketDistributed. Each attribute has a backing value and a presence flag, and its setter raises
 * that flag. SerializedSize adds up the encoded length of the flagged fields and caches the total.
 * WriteTo emits those fields in field-number order, and MergeFrom decodes tags from a stream back
 * into the instance it is given. Field numbers 1 to 42 appear four times: in the constants, in the
 * size sum, in the write calls, and as multiples of 8 in the MergeFrom switch. All four must stay
 * in step.
 */
using Google.ProtocolBuffers;
using System;

namespace selnero.message
{
    //人物基本信息
    [Serializable]
    public class Msg_HumanBaseInfo : PacketDistributed
    {
        #region 人物基本属性
        /// <summary>
        /// Field number 1. Shifted left three bits with wire type 0, it forms tag 8, which is the
        /// case MergeFrom matches for Con. That tag fits in one varint byte.
        /// </summary>
        public const int conFieldNumber = 1;
        /// <summary>
        /// Presence flag, false until SetCon runs, either directly or through the Con setter. Only
        /// a true flag makes SerializedSize count the field and WriteTo emit it. Nothing in this
        /// class sets it back to false.
        /// </summary>
        private bool hasCon;
        /// <summary>
        /// //体质
        /// </summary>
        public bool HasCon
        {
            get { return hasCon; }
        }
        /// <summary>
        /// Backing value, 0 until set. The Con getter returns this 0 even while HasCon is false, so
        /// a caller that must tell an unset field from an explicit 0 has to check HasCon.
        /// </summary>
        private int con_ = 0;
        /// <summary>
        /// //体质
        /// </summary>
        public int Con
        {
            get { return con_; }
            set
            {
                // Routing the setter through SetCon raises the presence flag. So Con = 0 still
                // marks the field present, and it is sent as tag 8 plus one zero byte, two bytes
                // in all.
                SetCon(value);
            }
        }
        /// <summary>
        /// Raises the flag and stores the value with no range check. MergeFrom reaches this method
        /// through the Con setter, so decoded fields become present in the same way as ones set in
        /// code.
        /// </summary>
        public void SetCon(int value)
        {
            hasCon = true;
            con_ = value;
        }

        /// <summary>
        /// Field number 2, read in MergeFrom as tag 2 &lt;&lt; 3 = 16. SerializedSize and WriteTo
        /// pass the literal 2 rather than this constant, so the two must stay equal.
        /// </summary>
        public const int strengthFieldNumber = 2;
        private bool hasStrength;
        /// <summary>
        /// //力量
        /// </summary>
        public bool HasStrength
        {
            get { return hasStrength; }
        }
        private int strength_ = 0;
        /// <summary>
        /// //力量
        /// </summary>
        public int Strength
        {
            get { return strength_; }
            set
            {
                SetStrength(value);
            }
        }
        public void SetStrength(int value)
        {
            hasStrength = true;
            strength_ = value;
        }

        /// <summary>
        /// Field number 3, decoded from tag 24. As with fields 1 to 9, the size and write code use
        /// the literal 3, which has to match this value.
        /// </summary>
        public const int spiritFieldNumber = 3;
        private bool hasSpirit;
        /// <summary>
        /// //神灵
        /// </summary>
        public bool HasSpirit
        {
            get { return hasSpirit; }
        }
        private int spirit_ = 0;
        /// <summary>
        /// //神灵
        /// </summary>
        public int Spirit
        {
            get { return spirit_; }
            set
            {
                SetSpirit(value);
            }
        }
        public void SetSpirit(int value)
        {
            hasSpirit = true;
            spirit_ = value;
        }

        /// <summary>
        /// Field number 4 gives tag 32. One tag byte plus one value byte covers Agility values 0 to
        /// 127, so such a value costs two bytes.
        /// </summary>
        public const int agilityFieldNumber = 4;
        private bool hasAgility;
        /// <summary>
        /// //敏捷
        /// </summary>
        public bool HasAgility
        {
            get { return hasAgility; }
        }
        private int agility_ = 0;
        /// <summary>
        /// //敏捷
        /// </summary>
        public int Agility
        {
            get { return agility_; }
            set
            {
                SetAgility(value);
            }
        }
        public void SetAgility(int value)
        {
            hasAgility = true;
            agility_ = value;
        }

        /// <summary>
        /// Field number 5, tag 40. MaxHp = 200 encodes as one tag byte plus two varint bytes,
        /// because 200 exceeds 127, for 3 bytes in all.
        /// </summary>
        public const int maxHpFieldNumber = 5;
        private bool hasMaxHp;
        /// <summary>
        /// //当前最大生命值
        /// </summary>
        public bool HasMaxHp
        {
            get { return hasMaxHp; }
        }
        private int maxHp_ = 0;
        /// <summary>
        /// //当前最大生命值
        /// </summary>
        public int MaxHp
        {
            get { return maxHp_; }
            set
            {
                SetMaxHp(value);
            }
        }
        /// <summary>
        /// Stores any int32 as given. Nothing here compares MaxHp with CurHp or limits its range.
        /// </summary>
        public void SetMaxHp(int value)
        {
            hasMaxHp = true;
            maxHp_ = value;
        }

        /// <summary>
        /// Field number 6, tag 48, matched in MergeFrom to CurHp. The literal 6 stands for it in
        /// SerializedSize and WriteTo.
        /// </summary>
        public const int curHpFieldNumber = 6;
        private bool hasCurHp;
        /// <summary>
        /// //当前生命值
        /// </summary>
        public bool HasCurHp
        {
            get { return hasCurHp; }
        }
        private int curHp_ = 0;
        /// <summary>
        /// //当前生命值
        /// </summary>
        public int CurHp
        {
            get { return curHp_; }
            set
            {
                SetCurHp(value);
            }
        }
        /// <summary>
        /// CurHp is not clamped against MaxHp. It may exceed MaxHp or go negative, and a negative
        /// value takes 10 varint bytes on the wire.
        /// </summary>
        public void SetCurHp(int value)
        {
            hasCurHp = true;
            curHp_ = value;
        }

        /// <summary>
        /// Field number 7, tag 56, one byte on the wire. MaxMp values from 128 to 16383 add two
        /// value bytes.
        /// </summary>
        public const int maxMpFieldNumber = 7;
        private bool hasMaxMp;
        /// <summary>
        /// //当前最大魔法值
        /// </summary>
        public bool HasMaxMp
        {
            get { return hasMaxMp; }
        }
        private int maxMp_ = 0;
        /// <summary>
        /// //当前最大魔法值
        /// </summary>
        public int MaxMp
        {
            get { return maxMp_; }
            set
            {
                SetMaxMp(value);
            }
        }
        public void SetMaxMp(int value)
        {
            hasMaxMp = true;
            maxMp_ = value;
        }

        /// <summary>
        /// Field number 8, tag 64. The literal 8 in SerializedSize and WriteTo means this field
        /// number, not tag 8, which belongs to Con.
        /// </summary>
        public const int curMpFieldNumber = 8;
        private bool hasCurMp;
        /// <summary>
        /// //当前魔法值
        /// </summary>
        public bool HasCurMp
        {
            get { return hasCurMp; }
        }
        private int curMp_ = 0;
        /// <summary>
        /// //当前魔法值
        /// </summary>
        public int CurMp
        {
            get { return curMp_; }
            set
            {
                SetCurMp(value);
            }
        }
        /// <summary>
        /// Like SetCurHp, this stores the value with no check against MaxMp or against zero.
        /// </summary>
        public void SetCurMp(int value)
        {
            hasCurMp = true;
            curMp_ = value;
        }

        /// <summary>
        /// Field number 9, tag 72. It is the last field written as a literal number in
        /// SerializedSize and WriteTo.
        /// </summary>
        public const int pAtkFieldNumber = 9;
        private bool hasPAtk;
        /// <summary>
        /// //物理攻击
        /// </summary>
        public bool HasPAtk
        {
            get { return hasPAtk; }
        }
        private int pAtk_ = 0;
        /// <summary>
        /// //物理攻击
        /// </summary>
        public int PAtk
        {
            get { return pAtk_; }
            set
            {
                SetPAtk(value);
            }
        }
        public void SetPAtk(int value)
        {
            hasPAtk = true;
            pAtk_ = value;
        }

        /// <summary>
        /// Field number 10, tag 80. From here on, SerializedSize and WriteTo pass the constant
        /// itself, so a change here reaches both. The case 80 in MergeFrom must still be changed by
        /// hand.
        /// </summary>
        public const int mAtkFieldNumber = 10;
        private bool hasMAtk;
        /// <summary>
        /// //魔法攻击
        /// </summary>
        public bool HasMAtk
        {
            get { return hasMAtk; }
        }
        private int mAtk_ = 0;
        /// <summary>
        /// //魔法攻击
        /// </summary>
        public int MAtk
        {
            get { return mAtk_; }
            set
            {
                SetMAtk(value);
            }
        }
        public void SetMAtk(int value)
        {
            hasMAtk = true;
            mAtk_ = value;
        }

        /// <summary>
        /// Field number 11, tag 88. Each MergeFrom case value is its field number times 8.
        /// </summary>
        public const int pDefFieldNumber = 11;
        private bool hasPDef;
        /// <summary>
        /// //物理防御
        /// </summary>
        public bool HasPDef
        {
            get { return hasPDef; }
        }
        private int pDef_ = 0;
        /// <summary>
        /// //物理防御
        /// </summary>
        public int PDef
        {
            get { return pDef_; }
            set
            {
                SetPDef(value);
            }
        }
        public void SetPDef(int value)
        {
            hasPDef = true;
            pDef_ = value;
        }

        /// <summary>
        /// Field number 12, tag 96, still a one-byte tag.
        /// </summary>
        public const int mDefFieldNumber = 12;
        private bool hasMDef;
        /// <summary>
        /// //魔法防御
        /// </summary>
        public bool HasMDef
        {
            get { return hasMDef; }
        }
        private int mDef_ = 0;
        /// <summary>
        /// //魔法防御
        /// </summary>
        public int MDef
        {
            get { return mDef_; }
            set
            {
                SetMDef(value);
            }
        }
        public void SetMDef(int value)
        {
            hasMDef = true;
            mDef_ = value;
        }

        /// <summary>
        /// Field number 13, tag 104 in the MergeFrom switch.
        /// </summary>
        public const int hitFieldNumber = 13;
        private bool hasHit;
        /// <summary>
        /// //命中
        /// </summary>
        public bool HasHit
        {
            get { return hasHit; }
        }
        private int hit_ = 0;
        /// <summary>
        /// //命中
        /// </summary>
        public int Hit
        {
            get { return hit_; }
            set
            {
                SetHit(value);
            }
        }
        public void SetHit(int value)
        {
            hasHit = true;
            hit_ = value;
        }

        /// <summary>
        /// Field number 14, tag 112. Miss = 0 set explicitly still costs two bytes, the tag plus a
        /// zero byte.
        /// </summary>
        public const int missFieldNumber = 14;
        private bool hasMiss;
        /// <summary>
        /// //闪避
        /// </summary>
        public bool HasMiss
        {
            get { return hasMiss; }
        }
        private int miss_ = 0;
        /// <summary>
        /// //闪避
        /// </summary>
        public int Miss
        {
            get { return miss_; }
            set
            {
                SetMiss(value);
            }
        }
        public void SetMiss(int value)
        {
            hasMiss = true;
            miss_ = value;
        }

        /// <summary>
        /// Field number 15, tag 120, the largest tag that fits in one varint byte.
        /// </summary>
        public const int critFieldNumber = 15;
        private bool hasCrit;
        /// <summary>
        /// //暴击
        /// </summary>
        public bool HasCrit
        {
            get { return hasCrit; }
        }
        private int crit_ = 0;
        /// <summary>
        /// //暴击
        /// </summary>
        public int Crit
        {
            get { return crit_; }
            set
            {
                SetCrit(value);
            }
        }
        public void SetCrit(int value)
        {
            hasCrit = true;
            crit_ = value;
        }

        /// <summary>
        /// Field number 16, tag 128, the first tag that needs two varint bytes. Every field from
        /// here to 42 costs two tag bytes, so CritResist = 300 encodes in 2 + 2 = 4 bytes.
        /// </summary>
        public const int critResistFieldNumber = 16;
        private bool hasCritResist;
        /// <summary>
        /// //抗暴
        /// </summary>
        public bool HasCritResist
        {
            get { return hasCritResist; }
        }
        private int critResist_ = 0;
        /// <summary>
        /// //抗暴
        /// </summary>
        public int CritResist
        {
            get { return critResist_; }
            set
            {
                SetCritResist(value);
            }
        }
        public void SetCritResist(int value)
        {
            hasCritResist = true;
            critResist_ = value;
        }

        /// <summary>
        /// Field number 17, tag 136, with two tag bytes.
        /// </summary>
        public const int critIncreasedFieldNumber = 17;
        private bool hasCritIncreased;
        /// <summary>
        /// //暴伤
        /// </summary>
        public bool HasCritIncreased
        {
            get { return hasCritIncreased; }
        }
        private int critIncreased_ = 0;
        /// <summary>
        /// //暴伤
        /// </summary>
        public int CritIncreased
        {
            get { return critIncreased_; }
            set
            {
                SetCritIncreased(value);
            }
        }
        public void SetCritIncreased(int value)
        {
            hasCritIncreased = true;
            critIncreased_ = value;
        }

        /// <summary>
        /// Field number 18, tag 144, matched in MergeFrom for CritReduction.
        /// </summary>
        public const int critReductionFieldNumber = 18;
        private bool hasCritReduction;
        /// <summary>
        /// //暴伤减少
        /// </summary>
        public bool HasCritReduction
        {
            get { return hasCritReduction; }
        }
        private int critReduction_ = 0;
        /// <summary>
        /// //暴伤减少
        /// </summary>
        public int CritReduction
        {
            get { return critReduction_; }
            set
            {
                SetCritReduction(value);
            }
        }
        public void SetCritReduction(int value)
        {
            hasCritReduction = true;
            critReduction_ = value;
        }

        /// <summary>
        /// Field number 19, tag 152. Through = 0, once set, costs three bytes: two for the tag and
        /// one for the value.
        /// </summary>
        public const int throughFieldNumber = 19;
        private bool hasThrough;
        /// <summary>
        /// //穿透
        /// </summary>
        public bool HasThrough
        {
            get { return hasThrough; }
        }
        private int through_ = 0;
        /// <summary>
        /// //穿透
        /// </summary>
        public int Through
        {
            get { return through_; }
            set
            {
                SetThrough(value);
            }
        }
        public void SetThrough(int value)
        {
            hasThrough = true;
            through_ = value;
        }

        /// <summary>
        /// Field number 20, tag 160.
        /// </summary>
        public const int pattyFieldNumber = 20;
        private bool hasPatty;
        /// <summary>
        /// //化解
        /// </summary>
        public bool HasPatty
        {
            get { return hasPatty; }
        }
        private int patty_ = 0;
        /// <summary>
        /// //化解
        /// </summary>
        public int Patty
        {
            get { return patty_; }
            set
            {
                SetPatty(value);
            }
        }
        public void SetPatty(int value)
        {
            hasPatty = true;
            patty_ = value;
        }

        /// <summary>
        /// Field number 21, tag 168. CriticalHit is a separate field from Crit (field 15), and each
        /// is sized, written and read on its own.
        /// </summary>
        public const int criticalHitFieldNumber = 21;
        private bool hasCriticalHit;
        /// <summary>
        /// //爆击
        /// </summary>
        public bool HasCriticalHit
        {
            get { return hasCriticalHit; }
        }
        private int criticalHit_ = 0;
        /// <summary>
        /// //爆击
        /// </summary>
        public int CriticalHit
        {
            get { return criticalHit_; }
            set
            {
                SetCriticalHit(value);
            }
        }
        public void SetCriticalHit(int value)
        {
            hasCriticalHit = true;
            criticalHit_ = value;
        }

        /// <summary>
        /// Field number 22, tag 176.
        /// </summary>
        public const int strDefuseFieldNumber = 22;
        private bool hasStrDefuse;
        /// <summary>
        /// //减伤
        /// </summary>
        public bool HasStrDefuse
        {
            get { return hasStrDefuse; }
        }
        private int strDefuse_ = 0;
        /// <summary>
        /// //减伤
        /// </summary>
        public int StrDefuse
        {
            get { return strDefuse_; }
            set
            {
                SetStrDefuse(value);
            }
        }
        public void SetStrDefuse(int value)
        {
            hasStrDefuse = true;
            strDefuse_ = value;
        }

        /// <summary>
        /// Field number 23, tag 184.
        /// </summary>
        public const int damageIncFieldNumber = 23;
        private bool hasDamageInc;
        /// <summary>
        /// //伤害
        /// </summary>
        public bool HasDamageInc
        {
            get { return hasDamageInc; }
        }
        private int damageInc_ = 0;
        /// <summary>
        /// //伤害
        /// </summary>
        public int DamageInc
        {
            get { return damageInc_; }
            set
            {
                SetDamageInc(value);
            }
        }
        public void SetDamageInc(int value)
        {
            hasDamageInc = true;
            damageInc_ = value;
        }

        /// <summary>
        /// Field number 24, tag 192. DamageRedu is stored apart from DamageInc (field 23), and
        /// neither is derived from the other here.
        /// </summary>
        public const int damageReduFieldNumber = 24;
        private bool hasDamageRedu;
        /// <summary>
        /// //伤害
        /// </summary>
        public bool HasDamageRedu
        {
            get { return hasDamageRedu; }
        }
        private int damageRedu_ = 0;
        /// <summary>
        /// //伤害
        /// </summary>
        public int DamageRedu
        {
            get { return damageRedu_; }
            set
            {
                SetDamageRedu(value);
            }
        }
        public void SetDamageRedu(int value)
        {
            hasDamageRedu = true;
            damageRedu_ = value;
        }

        /// <summary>
        /// Field number 25, tag 200, read in MergeFrom into ExtraHit.
        /// </summary>
        public const int extraHitFieldNumber = 25;
        private bool hasExtraHit;
        /// <summary>
        /// //额外命中
        /// </summary>
        public bool HasExtraHit
        {
            get { return hasExtraHit; }
        }
        private int extraHit_ = 0;
        /// <summary>
        /// //额外命中
        /// </summary>
        public int ExtraHit
        {
            get { return extraHit_; }
            set
            {
                SetExtraHit(value);
            }
        }
        public void SetExtraHit(int value)
        {
            hasExtraHit = true;
            extraHit_ = value;
        }

        /// <summary>
        /// Field number 26, tag 208.
        /// </summary>
        public const int extraMissFieldNumber = 26;
        private bool hasExtraMiss;
        /// <summary>
        /// //额外闪避
        /// </summary>
        public bool HasExtraMiss
        {
            get { return hasExtraMiss; }
        }
        private int extraMiss_ = 0;
        /// <summary>
        /// //额外闪避
        /// </summary>
        public int ExtraMiss
        {
            get { return extraMiss_; }
            set
            {
                SetExtraMiss(value);
            }
        }
        public void SetExtraMiss(int value)
        {
            hasExtraMiss = true;
            extraMiss_ = value;
        }

        /// <summary>
        /// Field number 27, tag 216.
        /// </summary>
        public const int extraCritFieldNumber = 27;
        private bool hasExtraCrit;
        /// <summary>
        /// //额外暴击
        /// </summary>
        public bool HasExtraCrit
        {
            get { return hasExtraCrit; }
        }
        private int extraCrit_ = 0;
        /// <summary>
        /// //额外暴击
        /// </summary>
        public int ExtraCrit
        {
            get { return extraCrit_; }
            set
            {
                SetExtraCrit(value);
            }
        }
        public void SetExtraCrit(int value)
        {
            hasExtraCrit = true;
            extraCrit_ = value;
        }

        /// <summary>
        /// Field number 28, tag 224.
        /// </summary>
        public const int extraCritResistFieldNumber = 28;
        private bool hasExtraCritResist;
        /// <summary>
        /// //额外爆抗
        /// </summary>
        public bool HasExtraCritResist
        {
            get { return hasExtraCritResist; }
        }
        private int extraCritResist_ = 0;
        /// <summary>
        /// //额外爆抗
        /// </summary>
        public int ExtraCritResist
        {
            get { return extraCritResist_; }
            set
            {
                SetExtraCritResist(value);
            }
        }
        public void SetExtraCritResist(int value)
        {
            hasExtraCritResist = true;
            extraCritResist_ = value;
        }

        /// <summary>
        /// Field number 29, tag 232.
        /// </summary>
        public const int extraThroughFieldNumber = 29;
        private bool hasExtraThrough;
        /// <summary>
        /// //额外穿透
        /// </summary>
        public bool HasExtraThrough
        {
            get { return hasExtraThrough; }
        }
        private int extraThrough_ = 0;
        /// <summary>
        /// //额外穿透
        /// </summary>
        public int ExtraThrough
        {
            get { return extraThrough_; }
            set
            {
                SetExtraThrough(value);
            }
        }
        public void SetExtraThrough(int value)
        {
            hasExtraThrough = true;
            extraThrough_ = value;
        }

        /// <summary>
        /// Field number 30, tag 240, the last of the Extra fields.
        /// </summary>
        public const int extraPattyFieldNumber = 30;
        private bool hasExtraPatty;
        /// <summary>
        /// //额外化解
        /// </summary>
        public bool HasExtraPatty
        {
            get { return hasExtraPatty; }
        }
        private int extraPatty_ = 0;
        /// <summary>
        /// //额外化解
        /// </summary>
        public int ExtraPatty
        {
            get { return extraPatty_; }
            set
            {
                SetExtraPatty(value);
            }
        }
        public void SetExtraPatty(int value)
        {
            hasExtraPatty = true;
            extraPatty_ = value;
        }

        /// <summary>
        /// Field number 31, tag 248. It opens numbers 31 to 42, three fields each for Ice, Fire,
        /// Ray and Poison, in the order Atk, Resist, Redu.
        /// </summary>
        public const int iceAtkFieldNumber = 31;
        private bool hasIceAtk;
        /// <summary>
        /// //冰攻
        /// </summary>
        public bool HasIceAtk
        {
            get { return hasIceAtk; }
        }
        private int iceAtk_ = 0;
        /// <summary>
        /// //冰攻
        /// </summary>
        public int IceAtk
        {
            get { return iceAtk_; }
            set
            {
                SetIceAtk(value);
            }
        }
        public void SetIceAtk(int value)
        {
            hasIceAtk = true;
            iceAtk_ = value;
        }

        /// <summary>
        /// Field number 32, tag 256. A tag of 256 or more still takes only two varint bytes.
        /// </summary>
        public const int iceResistFieldNumber = 32;
        private bool hasIceResist;
        /// <summary>
        /// //冰抗
        /// </summary>
        public bool HasIceResist
        {
            get { return hasIceResist; }
        }
        private int iceResist_ = 0;
        /// <summary>
        /// //冰抗
        /// </summary>
        public int IceResist
        {
            get { return iceResist_; }
            set
            {
                SetIceResist(value);
            }
        }
        public void SetIceResist(int value)
        {
            hasIceResist = true;
            iceResist_ = value;
        }

        /// <summary>
        /// Field number 33, tag 264.
        /// </summary>
        public const int iceReduFieldNumber = 33;
        private bool hasIceRedu;
        /// <summary>
        /// //冰免
        /// </summary>
        public bool HasIceRedu
        {
            get { return hasIceRedu; }
        }
        private int iceRedu_ = 0;
        /// <summary>
        /// //冰免
        /// </summary>
        public int IceRedu
        {
            get { return iceRedu_; }
            set
            {
                SetIceRedu(value);
            }
        }
        public void SetIceRedu(int value)
        {
            hasIceRedu = true;
            iceRedu_ = value;
        }

        /// <summary>
        /// Field number 34, tag 272, the first of the Fire trio.
        /// </summary>
        public const int fireAtkFieldNumber = 34;
        private bool hasFireAtk;
        /// <summary>
        /// //火攻
        /// </summary>
        public bool HasFireAtk
        {
            get { return hasFireAtk; }
        }
        private int fireAtk_ = 0;
        /// <summary>
        /// //火攻
        /// </summary>
        public int FireAtk
        {
            get { return fireAtk_; }
            set
            {
                SetFireAtk(value);
            }
        }
        public void SetFireAtk(int value)
        {
            hasFireAtk = true;
            fireAtk_ = value;
        }

        /// <summary>
        /// Field number 35, tag 280.
        /// </summary>
        public const int fireResistFieldNumber = 35;
        private bool hasFireResist;
        /// <summary>
        /// //火抗
        /// </summary>
        public bool HasFireResist
        {
            get { return hasFireResist; }
        }
        private int fireResist_ = 0;
        /// <summary>
        /// //火抗
        /// </summary>
        public int FireResist
        {
            get { return fireResist_; }
            set
            {
                SetFireResist(value);
            }
        }
        public void SetFireResist(int value)
        {
            hasFireResist = true;
            fireResist_ = value;
        }

        /// <summary>
        /// Field number 36, tag 288.
        /// </summary>
        public const int fireReduFieldNumber = 36;
        private bool hasFireRedu;
        /// <summary>
        /// //火免
        /// </summary>
        public bool HasFireRedu
        {
            get { return hasFireRedu; }
        }
        private int fireRedu_ = 0;
        /// <summary>
        /// //火免
        /// </summary>
        public int FireRedu
        {
            get { return fireRedu_; }
            set
            {
                SetFireRedu(value);
            }
        }
        public void SetFireRedu(int value)
        {
            hasFireRedu = true;
            fireRedu_ = value;
        }
        /// <summary>
        /// Field number 37, tag 296, the first of the Ray trio.
        /// </summary>
        public const int rayAtkFieldNumber = 37;
        private bool hasRayAtk;
        /// <summary>
        /// //雷攻
        /// </summary>
        public bool HasRayAtk
        {
            get { return hasRayAtk; }
        }
        private int rayAtk_ = 0;
        /// <summary>
        /// //雷攻
        /// </summary>
        public int RayAtk
        {
            get { return rayAtk_; }
            set
            {
                SetRayAtk(value);
            }
        }
        public void SetRayAtk(int value)
        {
            hasRayAtk = true;
            rayAtk_ = value;
        }

        /// <summary>
        /// Field number 38, tag 304.
        /// </summary>
        public const int rayResistFieldNumber = 38;
        private bool hasRayResist;
        /// <summary>
        /// //雷抗
        /// </summary>
        public bool HasRayResist
        {
            get { return hasRayResist; }
        }
        private int rayResist_ = 0;
        /// <summary>
        /// //雷抗
        /// </summary>
        public int RayResist
        {
            get { return rayResist_; }
            set
            {
                SetRayResist(value);
            }
        }
        public void SetRayResist(int value)
        {
            hasRayResist = true;
            rayResist_ = value;
        }

        /// <summary>
        /// Field number 39, tag 312.
        /// </summary>
        public const int rayReduFieldNumber = 39;
        private bool hasRayRedu;
        /// <summary>
        /// //雷免
        /// </summary>
        public bool HasRayRedu
        {
            get { return hasRayRedu; }
        }
        private int rayRedu_ = 0;
        /// <summary>
        /// //雷免
        /// </summary>
        public int RayRedu
        {
            get { return rayRedu_; }
            set
            {
                SetRayRedu(value);
            }
        }
        public void SetRayRedu(int value)
        {
            hasRayRedu = true;
            rayRedu_ = value;
        }

        /// <summary>
        /// Field number 40, tag 320, the first of the Poison trio.
        /// </summary>
        public const int poisonAtkFieldNumber = 40;
        private bool hasPoisonAtk;
        /// <summary>
        /// //毒攻
        /// </summary>
        public bool HasPoisonAtk
        {
            get { return hasPoisonAtk; }
        }
        private int poisonAtk_ = 0;
        /// <summary>
        /// //毒攻
        /// </summary>
        public int PoisonAtk
        {
            get { return poisonAtk_; }
            set
            {
                SetPoisonAtk(value);
            }
        }
        public void SetPoisonAtk(int value)
        {
            hasPoisonAtk = true;
            poisonAtk_ = value;
        }

        /// <summary>
        /// Field number 41, tag 328.
        /// </summary>
        public const int poisonResistFieldNumber = 41;
        private bool hasPoisonResist;
        /// <summary>
        /// //毒抗
        /// </summary>
        public bool HasPoisonResist
        {
            get { return hasPoisonResist; }
        }
        private int poisonResist_ = 0;
        /// <summary>
        /// //毒抗
        /// </summary>
        public int PoisonResist
        {
            get { return poisonResist_; }
            set
            {
                SetPoisonResist(value);
            }
        }
        public void SetPoisonResist(int value)
        {
            hasPoisonResist = true;
            poisonResist_ = value;
        }

        /// <summary>
        /// Field number 42, tag 336, the highest number and the last MergeFrom case. Adding a field
        /// means giving it a number here plus matching entries in SerializedSize, WriteTo and the
        /// MergeFrom switch.
        /// </summary>
        public const int poisonReduFieldNumber = 42;
        private bool hasPoisonRedu;
        /// <summary>
        /// //毒免
        /// </summary>
        public bool HasPoisonRedu
        {
            get { return hasPoisonRedu; }
        }
        private int poisonRedu_ = 0;
        /// <summary>
        /// //毒免
        /// </summary>
        public int PoisonRedu
        {
            get { return poisonRedu_; }
            set
            {
                SetPoisonRedu(value);
            }
        }
        public void SetPoisonRedu(int value)
        {
            hasPoisonRedu = true;
            poisonRedu_ = value;
        }
        #endregion
        /// <summary>
        /// Cached encoded length, where -1 means not yet computed. SerializedSize fills it on its
        /// first call and returns the stored number on every later call.
        /// </summary>
        private int memoizedSerializedSize = -1;

        /// <summary>
        /// For each field whose presence flag is set, adds its tag length plus the varint length of
        /// its int32 value. Unset fields add nothing, so a message with no field set has size 0.
        /// Example: with only Con = 5 and MaxHp = 200 set, the size is (1 + 1) + (1 + 2) = 5.
        /// </summary>
        public override int SerializedSize()
        {
            int size = memoizedSerializedSize;
            // A cached result is returned at once without looking at the fields. Values should
            // therefore all be set before the first call.
            if (size != -1) return size;

            // Fields are summed in the same ascending order WriteTo writes them, though the total
            // does not depend on the order.
            size = 0;
            if (hasCon)
            {
                // ComputeInt32Size counts the tag bytes plus the value's varint. A negative int32
                // is sign-extended to 10 value bytes, so Con = -1 costs 11.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Con);
            }
            if (hasStrength)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Strength);
            }
            if (hasSpirit)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Spirit);
            }
            if (hasAgility)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, Agility);
            }
            if (hasMaxHp)
            {
                // MaxHp = 16384 needs three value bytes, giving 4 with the tag.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, MaxHp);
            }
            if (hasCurHp)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, CurHp);
            }
            if (hasMaxMp)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(7, MaxMp);
            }
            if (hasCurMp)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, CurMp);
            }
            if (hasPAtk)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, PAtk);
            }
            // From field 10 the named constants replace literals. Both forms give the numbers the
            // constants define.
            if (hasMAtk)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(mAtkFieldNumber, MAtk);
            }
            if (hasPDef)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(pDefFieldNumber, PDef);
            }
            if (hasMDef)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(mDefFieldNumber, MDef);
            }
            if (hasHit)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(hitFieldNumber, Hit);
            }
            if (hasMiss)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(missFieldNumber, Miss);
            }
            if (hasCrit)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(critFieldNumber, Crit);
            }
            if (hasCritResist)
            {
                // CritResist is field 16, the first with a two-byte tag, so it counts at least 3
                // bytes even when its value is 0.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(critResistFieldNumber, CritResist);
            }
            if (hasCritIncreased)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(critIncreasedFieldNumber, CritIncreased);
            }
            if (hasCritReduction)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(critReductionFieldNumber, CritReduction);
            }
            if (hasThrough)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(throughFieldNumber, Through);
            }
            if (hasPatty)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(pattyFieldNumber, Patty);
            }
            if (hasCriticalHit)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(criticalHitFieldNumber, CriticalHit);
            }
            if (hasStrDefuse)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(strDefuseFieldNumber, StrDefuse);
            }
            if (hasDamageInc)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(damageIncFieldNumber, DamageInc);
            }
            if (hasDamageRedu)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(damageReduFieldNumber, DamageRedu);
            }
            if (hasExtraHit)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(extraHitFieldNumber, ExtraHit);
            }
            if (hasExtraMiss)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(extraMissFieldNumber, ExtraMiss);
            }
            if (hasExtraCrit)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(extraCritFieldNumber, ExtraCrit);
            }
            if (hasExtraCritResist)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(extraCritResistFieldNumber, ExtraCritResist);
            }
            if (hasExtraThrough)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(extraThroughFieldNumber, ExtraThrough);
            }
            if (hasExtraPatty)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(extraPattyFieldNumber, ExtraPatty);
            }
            if (hasIceAtk)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(iceAtkFieldNumber, IceAtk);
            }
            if (hasIceResist)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(iceResistFieldNumber, IceResist);
            }
            if (hasIceRedu)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(iceReduFieldNumber, IceRedu);
            }
            if (hasFireAtk)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(fireAtkFieldNumber, FireAtk);
            }
            if (hasFireResist)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(fireResistFieldNumber, FireResist);
            }
            if (hasFireRedu)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(fireReduFieldNumber, FireRedu);
            }
            if (hasRayAtk)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rayAtkFieldNumber, RayAtk);
            }
            if (hasRayResist)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rayResistFieldNumber, RayResist);
            }
            if (hasRayRedu)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(rayReduFieldNumber, RayRedu);
            }
            if (hasPoisonAtk)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(poisonAtkFieldNumber, PoisonAtk);
            }
            if (hasPoisonResist)
            {
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(poisonResistFieldNumber, PoisonResist);
            }
            if (hasPoisonRedu)
            {
                // PoisonRedu, field 42, is the last term. With all 42 fields set to 0, the total
                // is 15 × 2 + 27 × 3 = 111 bytes.
                size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(poisonReduFieldNumber, PoisonRedu);
            }
            // Stored so that later calls reuse this total instead of summing again.
            memoizedSerializedSize = size;
            return size;
        }

        /// <summary>
        /// Writes each present field as its tag followed by its varint value, in ascending
        /// field-number order from 1 to 42. Absent fields are left out entirely, so a reader
        /// decoding the bytes sees them as missing rather than 0.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
        {
            int size = SerializedSize();
            if (hasCon)
            {
                // WriteInt32 emits tag 8 and then the value. The literal 1 must stay equal to
                // conFieldNumber, or a reader's case 8 will not pick this field up.
                output.WriteInt32(1, Con);
            }
            if (hasStrength)
            {
                output.WriteInt32(2, Strength);
            }
            if (hasSpirit)
            {
                output.WriteInt32(3, Spirit);
            }
            if (hasAgility)
            {
                output.WriteInt32(4, Agility);
            }
            if (hasMaxHp)
            {
                // For MaxHp = 200, the bytes written are tag 40 followed by the two-byte varint of
                // 200.
                output.WriteInt32(5, MaxHp);
            }
            if (hasCurHp)
            {
                output.WriteInt32(6, CurHp);
            }
            if (hasMaxMp)
            {
                output.WriteInt32(7, MaxMp);
            }
            if (hasCurMp)
            {
                output.WriteInt32(8, CurMp);
            }
            if (hasPAtk)
            {
                output.WriteInt32(9, PAtk);
            }
            if (hasMAtk)
            {
                // From here on, the named constants supply the field numbers, matching the sizes
                // counted in SerializedSize.
                output.WriteInt32(mAtkFieldNumber, MAtk);
            }
            if (hasPDef)
            {
                output.WriteInt32(pDefFieldNumber, PDef);
            }
            if (hasMDef)
            {
                output.WriteInt32(mDefFieldNumber, MDef);
            }
            if (hasHit)
            {
                output.WriteInt32(hitFieldNumber, Hit);
            }
            if (hasMiss)
            {
                output.WriteInt32(missFieldNumber, Miss);
            }
            if (hasCrit)
            {
                output.WriteInt32(critFieldNumber, Crit);
            }
            if (hasCritResist)
            {
                // CritResist is the first field written with a two-byte tag.
                output.WriteInt32(critResistFieldNumber, CritResist);
            }
            if (hasCritIncreased)
            {
                output.WriteInt32(critIncreasedFieldNumber, CritIncreased);
            }
            if (hasCritReduction)
            {
                output.WriteInt32(critReductionFieldNumber, CritReduction);
            }
            if (hasThrough)
            {
                output.WriteInt32(throughFieldNumber, Through);
            }
            if (hasPatty)
            {
                output.WriteInt32(pattyFieldNumber, Patty);
            }
            if (hasCriticalHit)
            {
                output.WriteInt32(criticalHitFieldNumber, CriticalHit);
            }
            if (hasStrDefuse)
            {
                output.WriteInt32(strDefuseFieldNumber, StrDefuse);
            }
            if (hasDamageInc)
            {
                output.WriteInt32(damageIncFieldNumber, DamageInc);
            }
            if (hasDamageRedu)
            {
                output.WriteInt32(damageReduFieldNumber, DamageRedu);
            }
            if (hasExtraHit)
            {
                output.WriteInt32(extraHitFieldNumber, ExtraHit);
            }
            if (hasExtraMiss)
            {
                output.WriteInt32(extraMissFieldNumber, ExtraMiss);
            }
            if (hasExtraCrit)
            {
                output.WriteInt32(extraCritFieldNumber, ExtraCrit);
            }
            if (hasExtraCritResist)
            {
                output.WriteInt32(extraCritResistFieldNumber, ExtraCritResist);
            }
            if (hasExtraThrough)
            {
                output.WriteInt32(extraThroughFieldNumber, ExtraThrough);
            }
            if (hasExtraPatty)
            {
                output.WriteInt32(extraPattyFieldNumber, ExtraPatty);
            }
            if (hasIceAtk)
            {
                output.WriteInt32(iceAtkFieldNumber, IceAtk);
            }
            if (hasIceResist)
            {
                output.WriteInt32(iceResistFieldNumber, IceResist);
            }
            if (hasIceRedu)
            {
                output.WriteInt32(iceReduFieldNumber, IceRedu);
            }
            if (hasFireAtk)
            {
                output.WriteInt32(fireAtkFieldNumber, FireAtk);
            }
            if (hasFireResist)
            {
                output.WriteInt32(fireResistFieldNumber, FireResist);
            }
            if (hasFireRedu)
            {
                output.WriteInt32(fireReduFieldNumber, FireRedu);
            }
            if (hasRayAtk)
            {
                output.WriteInt32(rayAtkFieldNumber, RayAtk);
            }
            if (hasRayResist)
            {
                output.WriteInt32(rayResistFieldNumber, RayResist);
            }
            if (hasRayRedu)
            {
                output.WriteInt32(rayReduFieldNumber, RayRedu);
            }
            if (hasPoisonAtk)
            {
                output.WriteInt32(poisonAtkFieldNumber, PoisonAtk);
            }
            if (hasPoisonResist)
            {
                output.WriteInt32(poisonResistFieldNumber, PoisonResist);
            }
            if (hasPoisonRedu)
            {
                // PoisonRedu, field 42, is the last field written, under tag 336.
                output.WriteInt32(poisonReduFieldNumber, PoisonRedu);
            }
        }

        /// <summary>
        /// Decodes fields from input into dis, not into this instance, and returns that same
        /// object. Each recognised tag sets the matching property, which also raises its presence
        /// flag. Fields absent from the input keep the value and flag dis already had, and a field
        /// that appears twice ends with the later value.
        /// </summary>
        public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input
            , PacketDistributed dis)
        {
            // The cast throws InvalidCastException if dis is some other PacketDistributed type.
            Msg_HumanBaseInfo _this = (Msg_HumanBaseInfo)dis;
            uint tag;
            // Each tag is fieldNumber << 3 combined with the wire type. Every field here is a
            // varint with wire type 0, so each expected tag is a multiple of 8; for example, 200 =
            // 25 << 3 selects ExtraHit. The loop stops when ReadTag yields 0.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 0:
                        {
                            return _this;
                        }
                    case 8:
                        {
                            // ReadInt32 reads one varint, sign-extended for negatives. Assigning
                            // through the Con property marks HasCon true.
                            _this.Con = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            _this.Strength = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            _this.Spirit = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            _this.Agility = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            // Tag 40 is field 5. Going through the MaxHp setter leaves CurHp
                            // untouched, so the two arrive independently.
                            _this.MaxHp = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            _this.CurHp = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            _this.MaxMp = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            _this.CurMp = input.ReadInt32();
                            break;
                        }
                    case 72:
                        {
                            _this.PAtk = input.ReadInt32();
                            break;
                        }
                    case 80:
                        {
                            _this.MAtk = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            _this.PDef = input.ReadInt32();
                            break;
                        }
                    case 96:
                        {
                            _this.MDef = input.ReadInt32();
                            break;
                        }
                    case 104:
                        {
                            _this.Hit = input.ReadInt32();
                            break;
                        }
                    case 112:
                        {
                            _this.Miss = input.ReadInt32();
                            break;
                        }
                    case 120:
                        {
                            _this.Crit = input.ReadInt32();
                            break;
                        }
                    case 128:
                        {
                            // Tag 128 is field 16, the first tag that arrives as two varint bytes,
                            // which ReadTag has already combined into one number.
                            _this.CritResist = input.ReadInt32();
                            break;
                        }
                    case 136:
                        {
                            _this.CritIncreased = input.ReadInt32();
                            break;
                        }
                    case 144:
                        {
                            _this.CritReduction = input.ReadInt32();
                            break;
                        }
                    case 152:
                        {
                            _this.Through = input.ReadInt32();
                            break;
                        }
                    case 160:
                        {
                            _this.Patty = input.ReadInt32();
                            break;
                        }
                    case 168:
                        {
                            _this.CriticalHit = input.ReadInt32();
                            break;
                        }
                    case 176:
                        {
                            _this.StrDefuse = input.ReadInt32();
                            break;
                        }
                    case 184:
                        {
                            _this.DamageInc = input.ReadInt32();
                            break;
                        }
                    case 192:
                        {
                            _this.DamageRedu = input.ReadInt32();
                            break;
                        }
                    case 200:
                        {
                            _this.ExtraHit = input.ReadInt32();
                            break;
                        }
                    case 208:
                        {
                            _this.ExtraMiss = input.ReadInt32();
                            break;
                        }
                    case 216:
                        {
                            _this.ExtraCrit = input.ReadInt32();
                            break;
                        }
                    case 224:
                        {
                            _this.ExtraCritResist = input.ReadInt32();
                            break;
                        }
                    case 232:
                        {
                            _this.ExtraThrough = input.ReadInt32();
                            break;
                        }
                    case 240:
                        {
                            _this.ExtraPatty = input.ReadInt32();
                            break;
                        }
                    case 248:
                        {
                            // Tag 248 is field 31, the first of the Ice, Fire, Ray and Poison
                            // fields, which run in steps of 8 up to 336.
                            _this.IceAtk = input.ReadInt32();
                            break;
                        }
                    case 256:
                        {
                            _this.IceResist = input.ReadInt32();
                            break;
                        }
                    case 264:
                        {
                            _this.IceRedu = input.ReadInt32();
                            break;
                        }
                    case 272:
                        {
                            _this.FireAtk = input.ReadInt32();
                            break;
                        }
                    case 280:
                        {
                            _this.FireResist = input.ReadInt32();
                            break;
                        }
                    case 288:
                        {
                            _this.FireRedu = input.ReadInt32();
                            break;
                        }
                    case 296:
                        {
                            _this.RayAtk = input.ReadInt32();
                            break;
                        }
                    case 304:
                        {
                            _this.RayResist = input.ReadInt32();
                            break;
                        }
                    case 312:
                        {
                            _this.RayRedu = input.ReadInt32();
                            break;
                        }
                    case 320:
                        {
                            _this.PoisonAtk = input.ReadInt32();
                            break;
                        }
                    case 328:
                        {
                            _this.PoisonResist = input.ReadInt32();
                            break;
                        }
                    case 336:
                        {
                            // Tag 336 is field 42, the last recognised case.
                            _this.PoisonRedu = input.ReadInt32();
                            break;
                        }
                }
            }
            // Reached once the input yields no further tag. The instance passed in as dis is
            // returned.
            return _this;
        }
        /// <summary>
        /// No field is checked, so every instance counts as initialized, including one with no
        /// field set at all.
        /// </summary>
        public override Boolean IsInitialized()
        {
            return true;
        }
    }
}
