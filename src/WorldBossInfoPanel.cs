/*
 * Shows the details of one boss. Init stores the WorldBossModel, looks up its WildBoss row, binds
 * the widgets and drop cells, and wires the go button to send CGGetWildBossPos. setInfo then fills
 * the panel from the tables (name, level, open times, scene, stars, drop items and tip text),
 * starts a coroutine that loads the monster model, and ends with setKillerInfo for the last killer
 * and damage. Init must run before setInfo, because setInfo reads tbl and the bound widgets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SHJXCORE;
using UnityEngine;
using selnero.message;

public class WorldBossInfoPanel : PanelBase
{
    private const string mNameLabel = "BaseInfo/NameLabel";
    private const string mboss_level = mNameLabel + "/boss_level";
    private const string mBossDifficulty = "BaseInfo/BossDifficulty";
    private const string mOpenTime = "BaseInfo/OpenTime";
    private const string mNeedPower = "BaseInfo/NeedPower";
    private const string mScene = "BaseInfo/Scene";
    private const string mTexture = "BaseInfo/MyTexure";
    private const string mDropItem = "DropInfo/DropItems";
    private const string mBtnGo = "Btns/BtnGo";
    private const string mKiller = "KillInfo/Killer";
    private const string mDamageAmount = "KillInfo/DamageAmount";
    private const string mGang = "BaseInfo/Gang";
    private const string mCamera = "Bg/Anchor/Camera";
    private const string mYes = "BaseInfo/Tips/Yes";
    private const string mTipsLabel = "Other/TipsLabel";




    private GameObject model;

    private UILabel nameLabel;
    private UILabel boss_level;
    private Transform bossDifficulty;
    private UILabel openTime;
    private UILabel needPower;
    private UILabel scene;
    private UILabel texture;
    private UILabel tipsLabel;
    private Transform dropItem;
    private UIImageButton btnGo;


    private UILabel killer;
    private UILabel damageAmount;
    private Transform gangTips;

    private WildBoss tbl;
    private Transform modelCamera;

    private WorldBossModel boss;

    private List<BagCell> rewardList = new List<BagCell>();

    public WorldBossInfoPanel() { }


    /// <summary>
    /// Takes the boss model instead of overriding the base Init; the row looked up here is the one
    /// that setInfo and setKillerInfo test for null.
    /// </summary>
    public void Init(WorldBossModel boss)
    {
        this.boss = boss;

        tbl = Config.GetWildBoss(boss.BossId);

        nameLabel = AddSubObject<UILabel>(mNameLabel);
        boss_level = AddSubObject<UILabel>(mboss_level);
        bossDifficulty = AddSubObject<Transform>(mBossDifficulty);
        openTime = AddSubObject<UILabel>(mOpenTime);
        needPower = AddSubObject<UILabel>(mNeedPower);
        scene = AddSubObject<UILabel>(mScene);
        texture = AddSubObject<UILabel>(mTexture);
        dropItem = AddSubObject<Transform>(mDropItem);

        gangTips = AddSubObject<Transform>(mGang);
        // Gang tips start hidden, and nothing in this class shows them again.
        NGUITools.SetActive(gangTips.gameObject, false);

        for (int i = 0; i < dropItem.childCount; i++)
        {
            BagCell eachItem = dropItem.GetChild(i).GetComponent<BagCell>();

            // Each drop cell is set to show equipment tips when clicked.
            eachItem.Init(ItemDef.EquipCellClickShowType.EquipShow);
            rewardList.Add(eachItem);
        }

        btnGo = AddSubObject<UIImageButton>(mBtnGo);
        // Assigned with = rather than +=, so any handler already on the button is replaced.
        UIEventListener.Get(btnGo.gameObject).onClick = OnBtnGoClick;

        killer = AddSubObject<UILabel>(mKiller);
        damageAmount = AddSubObject<UILabel>(mDamageAmount);
        modelCamera = AddSubObject<Transform>(mCamera);
        tipsLabel = AddSubObject<UILabel>(mTipsLabel);
    }

    void OnBtnCloseClick()
    {
        Hide(true);
    }

    void OnBtnGoClick(GameObject button)
    {
        CGGetWildBossPos cGInterEscort = new CGGetWildBossPos();
        NetManager.Instance.SendToGameServer(cGInterEscort);
    }

    public override void Show(bool active)
    {
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public void setInfo()
    {
        // Without a table row or monster row, the method returns before touching any widget.
        if (tbl == null)
        {
            return;
        }

        MonsterBase monster = Config.GetMonsterBase(tbl.monsterId);
        if (monster == null)
        {
            return;
        }
        Debug.LogError("monster.modelResID: " + monster.modelResID);
        StartCoroutine(CreateModel(monster.modelResID));

        nameLabel.text = monster.monsterName;
        boss_level.text = "Lv." + monster.lv;
        // refreshTime is a comma-separated list; each entry loses its last three characters and
        // the entries are joined with spaces, so "12:00:00,20:00:00" becomes "12:00 20:00".
        string[] flag = tbl.refreshTime.Split(new char[] { ',' });
        string openingTime = string.Empty;
        for (int i = 0; i < flag.Length; i++)
        {
            openingTime += flag[i].Substring(0, flag[i].Length - 3) + " ";
        }
        // Drops the trailing space added after the last entry.
        openingTime = openingTime.Substring(0, openingTime.Length - 1);
        openTime.text = openingTime;

        SceneBase sceneTxt = Config.GetSceneBase(tbl.sceneId);
        if (sceneTxt != null)
        {
            scene.text = sceneTxt.mapName;
        }

        int starNumber = 0;

        // Every star child has its "Fg" child turned on, so all stars show lit.
        for (int i = 0; i < bossDifficulty.childCount; i++)
        {
            bossDifficulty.GetChild(i).FindChild("Fg").gameObject.SetActive(true);
        }

        DropWorldBoss dropTxt = Config.GetDropWorldBoss(tbl.dropid);

        tipsLabel.text = Config.GetDictionary(310003)._CN;

        // Fills cells up to the shorter of the cell count and the uiRewardId length; any cells
        // left over keep their earlier data.
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (i >= dropTxt.uiRewardId.Length)
            {
                break;
            }

            ItemData data = new ItemData();
            data.templateId = dropTxt.uiRewardId[i];

            Item item = Config.GetItem(data.templateId);
            // A cell whose item id has no config entry keeps its previous data.
            if (item != null)
            {
                rewardList[i].m_data = data;
                rewardList[i].RefrenshDataWhenShow(item);
            }
        }

        setKillerInfo();
    }

    IEnumerator CreateModel(int modelResID)
    {
        // Waits one frame before requesting the model.
        yield return null;

        // The callback runs once the asset is ready; if modelCamera is gone by then, the new
        // object is destroyed instead of shown.
        SingletonObject<ResourceManager>.Instance
            .CreateGameObjectAsync(modelResID, (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    if (null != modelCamera)
                    {
                        model = obj as GameObject;
                        model.AddComponent<AnimEventInvalid>();
                        model.transform.parent = modelCamera;
                        // asp is width / height; the z from uiPosX is scaled by 1.775 / asp, so it
                        // is unchanged at aspect 1.775 and grows about 1.33 times at 4:3 (1.333).
                        float asp = Screen.width * 1.0f / Screen.height;
                        // uiPosX must hold at least three comma-separated numbers, read as x, y
                        // and z.
                        string[] flagPos = tbl.uiPosX.Split(new char[] { ',' });
                        model.transform.localPosition = new Vector3(float.Parse(flagPos[0]), float.Parse(flagPos[1]), float.Parse(flagPos[2]) * 1.775f / asp);
                        model.transform.localScale = Vector3.one * 3;
                        model.transform.rotation = Quaternion.identity;
                        // Rotation is reset first, so the model always ends up half a turn about y
                        // whatever rotation it was loaded with.
                        model.transform.Rotate(new Vector3(0, 180, 0));

                        var t = Utility.FindBone(model.transform, GameUtility.enBone.Bone_WeaponEffect);
                        if (t != null)
                        {
                            for (int i = 0; i < t.childCount; ++i)
                            {
                                // All children of the weapon effect bone are switched off in this
                                // preview.
                                t.GetChild(i).gameObject.SetActive(false);
                            }
                        }


                        // Puts the model on the UI model layer through Utility.SetLayer.
                        Utility.SetLayer(model.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                    }
                    else
                    {
                        Destroy(obj);
                    }
                }
            }, null, transform);
    }

    public void setKillerInfo()
    {
        if (tbl == null)
        {
            return;
        }

        if (boss != null)
        {
            // An empty Name means no killer is recorded, so both labels show dashes, the same as
            // when no boss model was given.
            if (boss.Name != string.Empty)
            {
                killer.text = boss.Name;
                damageAmount.text = boss.Damage + String.Empty;
            }
            else
            {
                killer.text = "————";
                damageAmount.text = "————";
            }
        }
        else
        {
            killer.text = "————";
            damageAmount.text = "————";
        }
    }

    private void OnDestroy()
    {
        // Destroys the loaded model along with the panel.
        if (model != null)
        {
            Destroy(model);
        }
    }
}
