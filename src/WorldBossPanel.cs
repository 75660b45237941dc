/*
 * Builds the world boss selection list. The panel creates one toggle item per boss in the data
 * model, and each item creates its own detail panel the first time it is selected and hides it
 * when deselected. After building the items, the panel picks one to highlight with a rotating
 * effect and selects it, preferring the first boss reported alive. The panel also registers itself
 * on the copy scene panel. It forwards killer-info refreshes to every item, and each item passes
 * them on to a detail panel it has already opened.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

 
/// <summary>
/// One boss entry in the list. Init has to run before the other members, because they rely on the
/// widgets, boss model and parent it stores.
/// </summary>
public class WorldBossItem : MonoBehaviour
{
    private const string mTexture = "2_TextureBg";
    private const string mBg1 = "Background1";
    private const string mBg2 = "Background2";
    private const string mlv = "lv";
    private const string mname = "name";

    private UISprite texture;
    private UIToggle toggleButton;
    private UISprite bg1;
    private UISprite bg2;
    private UILabel lv;
    private UILabel name;

    GameObject parent;
    WorldBossInfoPanel myInfo;
    int bossId;
    WorldBossModel boss;
    GameObject openFuncEffect;

    /// <summary>
    /// Caches the child widgets, hooks the toggle, then fills icon, name and level from config.
    /// When the boss id has no config entry it returns early, leaving the labels as the prefab had
    /// them, but the toggle handler is already attached.
    /// </summary>
    public void Init(WorldBossModel boss,GameObject parent)
    {
        this.parent = parent;
        this.boss = boss;
        texture = transform.Find(mTexture).GetComponent<UISprite>();
        toggleButton = transform.GetComponent<UIToggle>();
        bg1 = transform.Find(mBg1).GetComponent<UISprite>();
        bg2 = transform.Find(mBg2).GetComponent<UISprite>();
        lv = transform.Find(mlv).GetComponent<UILabel>();
        name = transform.Find(mname).GetComponent<UILabel>();

        EventDelegate.Add(toggleButton.onChange,onToggleActive);

        WildBoss worldBossInfo = Config.GetWildBoss(boss.BossId);
        if (worldBossInfo == null)
        {
            return;
        }
        NGUITools.SetActive(bg1.gameObject, true);
        NGUITools.SetActive(bg2.gameObject, false);

        MonsterBase monsterBase = Config.GetMonsterBase(worldBossInfo.monsterId);
		if (monsterBase != null)
		{
            texture.spriteName = monsterBase.iconResID;
            name.text = monsterBase.monsterName;
        }

        bossId = worldBossInfo.monsterId;
        // The level label is the literal prefix "lv" followed by the scene level, so a sceneLevel
        // of 30 shows "lv30".
        lv.text = mlv + worldBossInfo.sceneLevel.ToString();
    }

    public void ShowEffect()
    {
        // When the toggle was off, setting it true fires onChange, so onToggleActive runs and
        // opens or shows the detail panel before the effect is added.
        toggleButton.value = true;
        AddOpenFuncEffect();
    }

    public void DelEffect()
    {
        if (null != openFuncEffect)
        {
            // DestroyImmediate also removes the loaded effect parented under the holder. Clearing
            // the field lets AddOpenFuncEffect build a new holder later, and it makes a pending
            // load callback discard its result.
            DestroyImmediate(openFuncEffect);
            openFuncEffect = null;
        }
    }

    /// <summary>
    /// The detail panel is created only on the first selection and then kept, so later selections
    /// just refresh killer info and show it again. If the prefab or its component is missing,
    /// myInfo stays null and the next selection tries again.
    /// </summary>
    void onToggleActive()
    {
        if (toggleButton.value)
        {
            if (myInfo == null)
            {
                UnityEngine.GameObject prefab = Resources.Load("UI/Main/CopyScene/WordlBossInfoPanel") as UnityEngine.GameObject;
                UnityEngine.GameObject newObj = NGUITools.AddChild(parent, prefab);
                if (newObj != null)
                {
                    WorldBossInfoPanel panel = newObj.GetComponent<WorldBossInfoPanel>();
                    if (panel != null)
                    {
                        myInfo = panel;
                        panel.Init(boss);
                        panel.setInfo();
                    }
                }
            }
            else
            {
                myInfo.setKillerInfo();
                myInfo.Show(true);
            }
        }
        else
        {
            if (myInfo != null)
            {
                myInfo.Hide(true);
            } 
        }
    }

    void LateUpdate()
    {
        if (null != openFuncEffect)
        {
            // Orbits the effect holder around the item's position by 4 degrees about the Z axis
            // each frame, so it circles the icon for as long as it exists.
            openFuncEffect.transform.RotateAround(transform.position, Vector3.forward, -4.0f);
        }
    }

    public void RefreshKillerInfo()
    {
        // Items whose detail panel was never opened have nothing to refresh.
        if (myInfo == null)
        {
            return;
        }
        myInfo.setKillerInfo();
    }

    public void AddOpenFuncEffect()
    {
        // Only one holder exists at a time, so repeated calls while it exists do nothing.
        if (null == openFuncEffect)
        {
            openFuncEffect = new UnityEngine.GameObject("openFuncEffect");
            openFuncEffect.transform.parent = texture.transform;
            // The holder sits just past the icon's right edge at integer half width plus 7, so a
            // 100 pixel wide icon puts it at x = 57 in the icon's local space.
            openFuncEffect.transform.localPosition = new UnityEngine.Vector3(texture.width / 2 + 7, 0, 0);
            openFuncEffect.transform.localScale = UnityEngine.Vector3.one;
            // The effect object loads asynchronously. The callback parents it under the holder at
            // zero position and unit scale and moves it to the effect layer.
            SHJXCORE.SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(1212, (int tblId, UnityEngine.Object obj, object param) =>
            {
                if (null != obj)
                {
                    if (null != openFuncEffect)
                    {
                        UnityEngine.GameObject eff = obj as UnityEngine.GameObject;
                        eff.transform.parent = openFuncEffect.transform;
                        eff.transform.localPosition = UnityEngine.Vector3.zero;
                        eff.transform.localScale = UnityEngine.Vector3.one;
                        NGUITools.SetLayer(eff, UnityEngine.LayerMask.NameToLayer(GameDefines.LayerEffect));
                    }
                    else
                    {
                        // If DelEffect removed the holder before the load finished, the loaded
                        // object is destroyed instead of being left without a parent.
                        GameObject.Destroy(obj);
                    }
                }

            }, null, transform);
        }
    }
  /// <summary>
  /// Returns null when there is no boss model or no config entry. Otherwise it returns status 1
  /// when IsLive is 1 and status 2 for any other value, with timeToBrush left at 0.
  /// </summary>
  public bossStatusInfo getBossStatus(){
    if(boss==null){return null;}
    WildBoss worldBossInfo = Config.GetWildBoss(boss.BossId);
    if(worldBossInfo==null){return null;}
    bossStatusInfo status =new bossStatusInfo();
    if (boss.IsLive == 1)
    {
      status.status = 1;
      status.timeToBrush = 0;
      return status;
    }
    else{
      status.status = 2;
      status.timeToBrush = 0;
      return status;
    }
  }
}
/// <summary>
/// Status snapshot read by RefreshBossStayus: 1 is taken as alive and 2 as dead, while entries with
/// status 0 are compared by timeToBrush and the smallest wins.
/// </summary>
public class bossStatusInfo{
  public int status;
  public int timeToBrush;
}

public class WorldBossPanel : PanelBase
{
    private const string mGrid = "Panel/Scroll View/BossGrid";
    private const string mScrollView = "Panel/Scroll View";
    private const string mBtnLeft = "Btns/BtnLeft";
    private const string mBtnRight = "Btns/BtnRight";
    private const string mCloseBtn = "BG-Title/Title/CloseBtn";
    
    UIGrid grid;
    UIScrollView scrollView;
    /// <summary>
    /// Items are keyed by BossType. InitItem uses Dictionary.Add, so two bosses with the same
    /// BossType throw on the second one.
    /// </summary>
    Dictionary<int, WorldBossItem> childList = new Dictionary<int, WorldBossItem>();
    List<float> valueList = new List<float>();

    void Awake()
    {
        WorldBossDataModel.Instance.setBossInfo(null);
        grid = this.AddSubObject<UIGrid>(mGrid);
        scrollView = this.AddSubObject<UIScrollView>(mScrollView);
        EventDelegate.Add(this.AddSubObject<UIButton>(mCloseBtn).onClick,OnBtnCloseClick);
        InitItem();

        //向副本面板添加世界boss
        CopyScenePanel copyPanel = UIControl.Instance.PanelManager.GetPanel(Panels.CopyScenePanel) as CopyScenePanel;
        if (copyPanel != null)
        {
            copyPanel.worldBoss = this;
        }
    }

    /// <summary>
    /// 加载副本cell
    /// </summary>
    void InitItem()
    {  
        // With no bosses nothing is created and RefreshBossStayus does not run.
        if (WorldBossDataModel.Instance.bossInfo.Count==0)
        {
            return;
        }
        UnityEngine.GameObject prefab = Resources.Load("UI/Main/CopyScene/SubWorldBoss") as UnityEngine.GameObject;
        if (prefab == null)
        {
            return;
        }
        List<int> keyList = new List<int>(WorldBossDataModel.Instance.bossInfo.Keys);
        for (int i = 0; i < keyList.Count; i++)
        {
          WorldBossModel status=WorldBossDataModel.Instance.bossInfo[keyList[i]];
          if (status != null)
          {
            UnityEngine.GameObject cell = NGUITools.AddChild(grid.gameObject, prefab);
            WorldBossItem data = cell.GetComponent<WorldBossItem>();
            // The panel's own GameObject is passed as parent, so each item's detail panel is
            // created under this panel.
            data.Init(status, gameObject);
            childList.Add(status.BossType, data);
          }
          
        }
        // Lays out the new cells at once; RefreshBossStayus then highlights one of them.
        grid.repositionNow = true;
        grid.Reposition();
        RefreshBossStayus();
    }


    /// <summary>
    /// Picks one item index. The first live boss wins and stops the scan; otherwise the status 0
    /// entry with the smallest timeToBrush wins. If every item counts as dead, index 0 is used. For
    /// example, statuses [2, 1, 1] give index 1, and [2, 2] give deadCount 2, which reaches the
    /// item count, so index 0. Null statuses are skipped and not counted as dead. The chosen item
    /// gets ShowEffect and every other item gets DelEffect.
    /// </summary>
    public void RefreshBossStayus()
    {
      List<bossStatusInfo> bossStatus = new List<bossStatusInfo>();
      List<int> keyList = new List<int>(childList.Keys);
      for (int i = 0; i < keyList.Count; i++)
      {
        bossStatus.Add(childList[keyList[i]].getBossStatus());
      }

      int postion=0;
      int minTime=int.MaxValue;
      int deadCount =0;
      for (int i = 0; i < bossStatus.Count; i++)
      {
        if(bossStatus[i]==null){continue;}
        if(bossStatus[i].status==1){
          postion=i;
          break;
        }else if(bossStatus[i].status ==0){
          if(bossStatus[i].timeToBrush <minTime){
            postion=i;
            minTime=bossStatus[i].timeToBrush;
          }
        }else if(bossStatus[i].status==2){
          deadCount++;
        }
      }

      if (deadCount>=childList.Keys.Count)
      {
        postion =0;
      }
      
      for (int i = 0; i < keyList.Count; i++)
      {
        if(postion == i){
          childList[keyList[i]].ShowEffect();
        }else{
          childList[keyList[i]].DelEffect();
        }
      }
    }

    public override void Show(bool active)
    { 
        base.Show(active);
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    public void RefreshBossKillerInfo()
    {
        List<int> keyList = new List<int>(childList.Keys);
        for (int i = 0; i < keyList.Count; i++)
        {
            // Items without an opened detail panel return without doing anything.
            childList[keyList[i]].RefreshKillerInfo();
        }
    }

    
    void OnBtnCloseClick()
    {
        Hide(true);
    }
}
