/*
 * Previews the reward for winning a gang fight: a wing and a ride model. Awake reads the
 * "gang_fight_win_reward" constant, whose first two constant7 entries are item ids that resolve to
 * a wing show entry and a ride entry. Start shows their names and wires the close button.
 * Show(panel) stores the owning GangFightWinPanel, equips the wing under wingRoot and loads the
 * ride model asynchronously under rideRoot. Closing destroys the ride model, deactivates this
 * object and calls the stored panel's ResetModel, so Show must run before the close button is
 * used.
 */
using UnityEngine;
using Module.Log;
using SHJXCORE;

public class GangFightWinAwardPanel : MonoBehaviour 
{
    private const string mCloseBtn = "2_CloseBtn";
    private const string mWingLabel = "4_Wing/2_Label";
    private const string mWingRoot = "4_Wing/3_WingRoot";
    private const string mRideLabel = "5_Ride/2_Label";
    private const string mRideRoot = "5_Ride/3_RideRoot";

    private UIButton closeBtn;
    private UILabel wingLabel;
    private Transform wingRoot;
    private UILabel rideLabel;
    private Transform rideRoot;

    private GangFightWinPanel panel;
    private Constant tbl;
    private WingShow wingTbl;
    private RideBase rideTbl;
    private Animator beastAnim;
    private GameObject rideModel;
    private float rideRootBaseZ;

    void Awake()
    {
        try
        {
            closeBtn = transform.FindChild(mCloseBtn).GetComponent<UIButton>();
            wingLabel = transform.FindChild(mWingLabel).GetComponent<UILabel>();
            rideLabel = transform.FindChild(mRideLabel).GetComponent<UILabel>();
            wingRoot = transform.FindChild(mWingRoot).GetComponent<Transform>();
            rideRoot = transform.FindChild(mRideRoot).GetComponent<Transform>();
            // The original depth is saved once, so each model load scales from it and the scaling
            // does not build up.
            rideRootBaseZ = rideRoot.localPosition.z;

            tbl = Config.GetConstant("gang_fight_win_reward");
            if (null != tbl)
            {
                // Entry 0 resolves to a wing and entry 1 to a ride. A missing constant or item
                // leaves that table null, and its label and model are then skipped.
                Item item = Config.GetItem(tbl.constant7[0]);
                if (null != item)
                    wingTbl = Config.GetWingShow(item.wingId);

                item = Config.GetItem(tbl.constant7[1]);
                if (null != item)
                    rideTbl = Config.GetRideBase(item.rideId);
            }
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Assert);
        }
    }

	// Use this for initialization
	void Start () 
    {
        // Start runs after Awake, so the tables are already resolved when the names are set.
        UIEventListener.Get(closeBtn.gameObject).onClick += OnCloseBtnClick;
        if (null != wingTbl)
            wingLabel.text = wingTbl.wingName;
        if (null != rideTbl)
            rideLabel.text = rideTbl.rideName;
	}

    void OnCloseBtnClick(GameObject button)
    {
        if (null != rideModel)
            DestroyImmediate(rideModel);
        NGUITools.SetActive(gameObject, false);

        // panel is assigned only in Show.
        panel.ResetModel();
    }

    public void Show(GangFightWinPanel panel)
    {
        this.panel = panel;
        if (null != wingTbl)
        {
            // The wing goes on the NGUI layer, while the ride model is placed on the UI model
            // layer.
            WingManager.EquipWing(wingRoot, wingTbl.id, LayerMask.NameToLayer(GameDefines.LayerNGUI));
        }

        if (null != rideTbl)
        {
            // modelId[0] is the asset to load, and modelId[1] is passed on as the level for
            // RideManager.SetRideModel.
            SetBeastModel(rideTbl.id, rideTbl.modelId[0], rideTbl.modelId[1]);
        }
    }

    private void SetBeastModel(int rideId, int modelId, int level)
    {
        try
        {
            ResourceManager.Instance.CreateGameObjectAsync(modelId, delegate(int tblId, UnityEngine.Object obj, object param)
            {
                // The callback runs later. It keeps the object only if the win panel still exists
                // and rideRoot is alive; otherwise the loaded object is destroyed.
                if (null != obj)
                {
                    PanelBase panel = UIControl.GetPanel(Panels.GangFightWinPanel);
                    if (null != panel && null != rideRoot)
                    {
                        // Any earlier model is destroyed first, so calling Show again replaces the
                        // preview instead of adding a second model.
                        if (rideModel != null)
                            UnityEngine.Object.DestroyImmediate(rideModel);
                        rideModel = null;
                        rideModel = obj as GameObject;
                        rideModel.transform.parent = rideRoot;
                        rideModel.transform.localRotation = Quaternion.identity;

                        float fScaleRatio = (float)Screen.width / (float)Screen.height;
                        // Depth is scaled by aspect ratio, with 1.775 as the reference: at 16:9
                        // (about 1.778) z is almost unchanged, while at 4:3 (1.333) it grows by
                        // about 1.33 times. Each load scales the root's original depth.
                        rideRoot.localPosition = new Vector3(rideRoot.localPosition.x, rideRoot.localPosition.y, rideRootBaseZ * 1.775f / fScaleRatio);

                        Utility.SetLayer(rideModel.transform, LayerMask.NameToLayer(GameDefines.LayerUIModel));
                        rideModel.AddComponent<DummyBeast>();

                        RideManager.SetRideModel(rideModel.transform, level);
                        // Position and scale are reset after SetRideModel, so the model sits at
                        // the root's origin with unit scale.
                        rideModel.transform.localPosition = Vector3.zero;
                        rideModel.transform.localScale = Vector3.one;
                        // If the model has no Animator, beastAnim is null and SetBeastAnim does
                        // nothing.
                        beastAnim = rideModel.GetComponent<Animator>();
                        SetBeastAnim();

                        Utility.InitRideEffect(rideId, rideModel, LayerMask.NameToLayer(GameDefines.LayerUIModel), null);
                    }
                    else
                    {
                        Destroy(obj);
                    }
                }
            }, null, transform);
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Error);
        }
    }

    private void SetBeastAnim()
    {
        if (null != beastAnim)
        {
            // Setting the "run" parameter makes the preview play the running state in a loop.
            beastAnim.SetBool("run", true);
        }
    }
}
