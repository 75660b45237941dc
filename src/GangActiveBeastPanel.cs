/*
 * Shows three gang beasts and lets the player activate one. GangActiveBeastPanel.Init finds three
 * GangActiveBeastCell children and three model roots. Start then gives the cells slots 0, 1 and 2
 * and spawns the 3D models. Cells and ShowBeastModel both read the "gang_beast_conf" constant and
 * use constant7[slot] as the beast id for the BeastBase lookup: cells take its name and the panel
 * takes its resId. Clicking a cell sends its slot and name to GangModel.ReqCGGangActiveBeast.
 * Closing unloads the panel and re-enables the joystick only if SetBackToMainUi disabled it.
 */
using UnityEngine;
using SqlDataType;

public class GangActiveBeastCell : MonoBehaviour
{
    private const string nameLabelPath = "1_Title/Label";

    private const string activeBtnPath = "4_ActiveBtn";

    private UILabel nameLabel;

    private UIImageButton activeBtn;

    /// <summary>
    /// Slot number, 0 to 2, set by InitBeastInfo. It picks the constant7 entry and is sent with the
    /// activation request.
    /// </summary>
    private int index;

    /// <summary>
    /// Holds the beast name shown on the label and sent on click. It keeps its earlier value, null
    /// at first, when the config or beast lookup finds nothing.
    /// </summary>
    private string name;

    private void Awake()
    {
        try
        {
            // InitBeastInfo writes to nameLabel, so it relies on Awake having already found the
            // label.
            nameLabel = transform.FindChild(nameLabelPath).GetComponent<UILabel>();

            activeBtn = transform.FindChild(activeBtnPath).GetComponent<UIImageButton>();
            UIEventListener.Get(activeBtn.gameObject).onClick += OnActiveBtnClick;
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActiveBeastCell, Awake " + e.StackTrace, LogType.Warning);
        }
    }

    public void InitBeastInfo(int index)
    {
        try
        {
            this.index = index;
            // The catch handles only UnityException, so any other exception from these lookups
            // reaches the caller.
            Constant constant = Config.GetConstant("gang_beast_conf");
            if (null != constant)
            {
                BeastBase beastBase = Config.GetBeastBase(constant.constant7[index]);
                if (null != beastBase)
                {
                    name = beastBase.name;
                }
            }
            // The label is written even when a lookup failed, in which case it shows the earlier
            // name or null.
            nameLabel.text = name;
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActiveBeastCell, InitBeastInfo " + e.StackTrace, LogType.Warning);
        }
    }

    private void OnActiveBtnClick(GameObject button)
    {
        // Sends the slot and name captured by the last InitBeastInfo call.
        GangModel.instance.ReqCGGangActiveBeast(index, name);
    }
}

public class GangActiveBeastPanel : PanelBase
{
    private const string closeBtnPath = "1_CloseBtn";

    private const string beastPath1 = "3_Beast";
    private const string beastPath2 = "4_Beast";
    private const string beastPath3 = "5_Beast";

    private const string beastModelPath = "6_BeastModel";
    private const string beastModelRootPath1 = "6_BeastModel/Camera/0_Beast";
    private const string beastModelRootPath2 = "6_BeastModel/Camera/1_Beast";
    private const string beastModelRootPath3 = "6_BeastModel/Camera/2_Beast";

    private UIButton closeBtn;

    private GangActiveBeastCell beastCell1;
    private GangActiveBeastCell beastCell2;
    private GangActiveBeastCell beastCell3;

    private Transform beastTrans;
    private Transform beastModelTrans1;
    private Transform beastModelTrans2;
    private Transform beastModelTrans3;

    /// <summary>
    /// Set by SetBackToMainUi and read on close to decide whether to give the joystick back.
    /// </summary>
    private bool bBackToMainUI;

    public override void Init()
    {
        try
        {
            base.Init();
            closeBtn = AddSubObject<UIButton>(closeBtnPath);
            UIEventListener.Get(closeBtn.gameObject).onClick += OnBtnCloseClick;

            beastCell1 = AddSubObject<GangActiveBeastCell>(beastPath1);
            beastCell2 = AddSubObject<GangActiveBeastCell>(beastPath2);
            beastCell3 = AddSubObject<GangActiveBeastCell>(beastPath3);

            beastTrans = AddSubObject<Transform>(beastModelPath);
            beastModelTrans1 = AddSubObject<Transform>(beastModelRootPath1);
            beastModelTrans2 = AddSubObject<Transform>(beastModelRootPath2);
            beastModelTrans3 = AddSubObject<Transform>(beastModelRootPath3);
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActiveBeastPanel, Init " + e.StackTrace, LogType.Warning);
        }
    }

    /// <summary>
    /// Uses the cells and model roots that Init looks up, so Init must have run before Start.
    /// </summary>
    private void Start()
    {
        try
        {
            // These slots 0, 1 and 2 match the constant7 entries ShowBeastModel uses for roots 1
            // to 3, so each cell's name matches the model beside it.
            beastCell1.InitBeastInfo(0);
            beastCell2.InitBeastInfo(1);
            beastCell3.InitBeastInfo(2);

            ShowBeastModel();
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActiveBeastPanel, Start " + e.StackTrace, LogType.Warning);
        }
    }
   
    public void SetBackToMainUi()
    {
        bBackToMainUI = true;
        // Hides the joystick while the panel is open. OnBtnCloseClick restores it only after this
        // call.
        MainCameraCtrl.SetJoyStickStatus(false);
    }

    public void OnBtnCloseClick(GameObject button)
    {
        // The panel is unloaded first, and only then is the joystick restored.
        UnLoad(Panels.GangActiveBeastPanel);

        if (bBackToMainUI)
        {
            MainCameraCtrl.SetJoyStickStatus(true);
        }
    }

    private void ShowBeastModel()
    {
        try
        {
            // Width over height. At 1920x1080 the ratio is about 1.778, so z * 1.775 / ratio stays
            // almost unchanged. At 4:3 the ratio is 1.333, so z grows about 1.33 times and the
            // models sit further out.
            float ratio = Screen.width * 1f / Screen.height;
            // The new depth multiplies the current localPosition, so each extra call would
            // compound the scaling; Start calls this only once.
            beastModelTrans1.localPosition = new Vector3(beastModelTrans1.localPosition.x,
                beastModelTrans1.localPosition.y, beastModelTrans1.localPosition.z * 1.775f / ratio);
            beastModelTrans2.localPosition = new Vector3(beastModelTrans2.localPosition.x,
                beastModelTrans2.localPosition.y, beastModelTrans2.localPosition.z * 1.775f / ratio);
            beastModelTrans3.localPosition = new Vector3(beastModelTrans3.localPosition.x,
                beastModelTrans3.localPosition.y, beastModelTrans3.localPosition.z * 1.775f / ratio);

            // Reads the same config entries as the cells, one model per root. A missing BeastBase
            // leaves its root empty, and a missing constant leaves all three empty.
            Constant constant = Config.GetConstant("gang_beast_conf");
            if (null != constant)
            {
                BeastBase beastBase = Config.GetBeastBase(constant.constant7[0]);
                if (null != beastBase)
                {
                    ResUtil.CreateUIModel(beastBase.resId, beastModelTrans1);
                }

                BeastBase beastBase1 = Config.GetBeastBase(constant.constant7[1]);
                if (null != beastBase1)
                {
                    ResUtil.CreateUIModel(beastBase1.resId, beastModelTrans2);
                }

                BeastBase beastBase2 = Config.GetBeastBase(constant.constant7[2]);
                if (null != beastBase2)
                {
                    ResUtil.CreateUIModel(beastBase2.resId, beastModelTrans3);
                }
            }
        }
        catch (UnityException e)
        {
            LogManager.Log("GangActiveBeastPanel, ShowBeastModel " + e.StackTrace, LogType.Warning);
        }
    }
}
