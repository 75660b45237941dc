/*
 * Fills a player detail card from either the local player's live stats in PersonControl.Instance
 * or another player's Msg_RankData. Both setInfo overloads write every value through setLabel,
 * which finds a child UILabel by name. Each stat caption goes through getPropName before its value
 * is appended. The captions are read from Config dictionary entries once, when the component is
 * created. firstTime lets setLabel widen each label only during the first setInfo call, so
 * repeated calls do not keep growing them.
 */
using UnityEngine;

public class PKPlayerDetalInfo : MonoBehaviour {
	/// <summary>
	/// Caption text for the card; pkinfo is a format string that both overloads fill with level,
	/// rank and combat power in that order.
	/// </summary>
	string pkinfo=Config.GetDictionary(8656)._CN;
	string con=Config.GetDictionary(8657)._CN;
	string crit=Config.GetDictionary(8658)._CN;
	string miss=Config.GetDictionary(8659)._CN;
	string hit=Config.GetDictionary(8660)._CN;
	string hp=Config.GetDictionary(8661)._CN;
	string intelligence=Config.GetDictionary(8662)._CN;
	string mAtk=Config.GetDictionary(8663)._CN;
	string mDef=Config.GetDictionary(8664)._CN;
	string mp=Config.GetDictionary(8665)._CN;
	string parry=Config.GetDictionary(8666)._CN;
	string pAtk=Config.GetDictionary(8667)._CN;
	string pDef=Config.GetDictionary(8668)._CN;
	string power=Config.GetDictionary(8669)._CN;
	string sunderarmor=Config.GetDictionary(8670)._CN;
	string tenacity=Config.GetDictionary(8671)._CN;
	string vigor=Config.GetDictionary(8672)._CN;
	/// <summary>
	/// Stays true until the first setInfo finishes, so the extra label width is added only once per
	/// component.
	/// </summary>
	private bool firstTime=true;

	void Start () {
	
	}

	/// <summary>
	/// The local player's data has no rank, so the caller passes it in; this overload writes "Miss"
	/// rather than "Dodge", and leaves the Crit, Parry, Sunderarmor, Tenacity and Vigor labels
	/// untouched.
	/// </summary>
	public void setInfo(int rank) {
		setLabel ("CharName", PersonControl.Instance.charName);
		setLabel ("PkInfo", string.Format(pkinfo,PersonControl.Instance.level,rank, PersonControl.Instance.combatPower));
		UITool.SetSpriteName (this, "HeadIcon", GameDefines.ProfessionHeadIcon [PersonControl.Instance.careerId, PersonControl.Instance.sexId]);
		setLabel ("Con", getPropName(con)+PersonControl.Instance.con);
		setLabel ("Miss", getPropName(miss)+PersonControl.Instance.miss);
		setLabel ("Hit", getPropName(hit)+PersonControl.Instance.hit);
		// Shows current over maximum, e.g. curHp 120 and maxhp 300 give "120/300" after the
		// caption.
		setLabel ("Hp", getPropName(hp)+ PersonControl.Instance.curHp + "/" +  PersonControl.Instance.maxhp);
		setLabel ("Intelligence", getPropName(intelligence) + PersonControl.Instance.spirit);
		setLabel ("MAtk", getPropName(mAtk) + PersonControl.Instance.mAtk);
		setLabel ("MDef", getPropName(mDef) + PersonControl.Instance.mDef);
		setLabel ("Mp", getPropName(mp) + PersonControl.Instance.maxmp+ "/" + PersonControl.Instance.maxmp);
		setLabel ("PAtk", getPropName(pAtk) + PersonControl.Instance.pAtk);
		setLabel ("PDef", getPropName(pDef) + PersonControl.Instance.pDef);
		setLabel ("Power", getPropName(power) + PersonControl.Instance.strength);
		firstTime = false;
		}
	/// <summary>
	/// attrList is read by position and needs at least 18 entries: 0 con, 1 power, 2 intelligence,
	/// 3 vigor, 4 hp, 5 mp, 6-7 physical attack range, 8-9 magic attack range, 10 pDef, 11 mDef, 12
	/// hit, 13 dodge, 14 crit, 15 tenacity, 16 sunderarmor, 17 parry.
	/// </summary>
	public void setInfo(selnero.message.Msg_RankData data) {
		setLabel ("CharName", data.Name);
		setLabel ("PkInfo", string.Format (pkinfo, data.Lv, data.Rank, data.CombatPower));
		UITool.SetSpriteName (this, "HeadIcon", GameDefines.ProfessionHeadIcon [ data.CareerId, data.SexId]);
		setLabel ("Con", getPropName(con) + data.attrList [0]);
		setLabel ("Crit", getPropName(crit) + data.attrList [14]);
		setLabel ("Dodge", getPropName(miss) + data.attrList [13]);
		setLabel ("Hit", getPropName(hit) + data.attrList [12]);
		setLabel ("Hp", getPropName(hp) + data.attrList [4]);
		setLabel ("Intelligence", getPropName(intelligence) + data.attrList [2]);
		// Attack is shown as a min-max range, e.g. entries 8 = 100 and 9 = 150 give "100-150".
		setLabel ("MAtk", getPropName(mAtk) + data.attrList [8]+"-"+ data.attrList [9]);
		setLabel ("MDef", getPropName(mDef) + data.attrList [11]);
		setLabel ("Mp", getPropName(mp) + data.attrList [5]);
		setLabel ("Parry", getPropName(parry) + data.attrList [17]);
		setLabel ("PAtk", getPropName(pAtk) + data.attrList [6]+"-"+data.attrList [7]);
		setLabel ("PDef", getPropName(pDef) + data.attrList [10]);
		setLabel ("Power", getPropName(power) + data.attrList [1]);
		setLabel ("Sunderarmor", getPropName(sunderarmor) + data.attrList [16]);
		setLabel ("Tenacity", getPropName(tenacity) + data.attrList [15]);
		setLabel ("Vigor", getPropName(vigor) + data.attrList [3]);
		firstTime = false;
	}
	/// <summary>
	/// Appends a full-width colon, so "Hit" becomes "Hit：" and the value follows directly.
	/// </summary>
	string getPropName(string name) {
		return name + "：";
	}
	/// <summary>
	/// text is an object so numbers and strings can be passed alike; it goes through ToString, so a
	/// null value would throw here.
	/// </summary>
	void setLabel(string childName,object text) {
		UILabel label=UITool.GetChildComponent<UILabel> (this,childName);
		label.text = text.ToString();
		// Widens the label by 50 on the first fill only; later calls keep the width already set.
		if (firstTime) {
			label.width+=50;		
		}
	}

}
