/*
 * Hosts the winners' lineup: five cell panels under 4_InfoPart, two 3D model anchors, an award
 * part and a member selection part. InitData hands the anchors to every cell and must come after
 * Init has looked them up. Opening the award or selection part first hides the models. It does
 * this by moving both anchors to the terrain layer and deactivating every cell's fabao object.
 * ResetModel, called when the selection part closes, moves them back. Show and UnLoad toggle the
 * rest of the UI through UIUtility.SwitchUI.
 */
using UnityEngine;

public class GangFightWinPanel : PanelBase 
{
    private const string mBtnClose = "0_TotalPart/1_BackBtn";
    private const string mBtnItem = "1_ItemBtn";

    private const string mModelPart1 = "2_ModelPart/Camera/ModelPart1";
    private const string mModelPart2 = "2_ModelPart/Camera/ModelPart2";
    private const string mAwardPart = "3_AwardPart";

    private const string mData = "4_InfoPart/";

    private const string mSelectPart = "5_SelectPart";

    private Transform modelPart1Trans = null;
    private Transform modelPart2Trans = null;
    
    private GangFightWinAwardPanel awardPart = null;
    private GangFightWinSelectPart selectPart = null;    

    /// <summary>
    /// Five cells looked up as 4_InfoPart/1_Data to 5_Data; each cell reads its slot number from
    /// that digit.
    /// </summary>
    private GangFightWinCellPanel[] gangFightWinCellPanelArr = new GangFightWinCellPanel[5];
    
    public override void Init()
    {
        base.Init();

        UIButton btnClose = AddSubObject<UIButton>(mBtnClose);        
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseBtnClick;
        UIImageButton btnItem = AddSubObject<UIImageButton>(mBtnItem);
        UIEventListener.Get(btnItem.gameObject).onClick += OnItemBtnClick;
        
        awardPart = AddSubObject<GangFightWinAwardPanel>(mAwardPart);
        NGUITools.SetActive(awardPart.gameObject, false);
                
        modelPart1Trans = AddSubObject<Transform>(mModelPart1);
        modelPart2Trans = AddSubObject<Transform>(mModelPart2);        
    
        for (int i = 0; i < 5; i++)
        {
            gangFightWinCellPanelArr[i] = AddSubObject<GangFightWinCellPanel>(mData + (i+1) + "_Data");
        }

        selectPart = AddSubObject<GangFightWinSelectPart>(mSelectPart);
        NGUITools.SetActive(selectPart.gameObject, false);
    }    

    public override void Show(bool active)
    {
        base.Show(active);
        
        // Called with false here and true in UnLoad, so the other UI is switched back when this
        // panel unloads.
        UIUtility.SwitchUI(false, false);
    }

    public override void UnLoad(string panelName)
    {
        base.UnLoad(panelName);

        UIUtility.SwitchUI(true, false);
    }

    void OnCloseBtnClick(GameObject button)
    {
        UnLoad(Panels.GangFightWinPanel);
    }

    void OnItemBtnClick(GameObject button)
    {
        // The award part opens with the models hidden; nothing here restores them when it closes.
        HideModel();

        NGUITools.SetActive(awardPart.gameObject, true);
        awardPart.Show(this);
    }    

    public void InitData()
    {
        for (int i = 0; i < 5; i++)
        {
            if (null != gangFightWinCellPanelArr[i])
            {
                gangFightWinCellPanelArr[i].SetData(this, modelPart1Trans, modelPart2Trans);
            }
        }
    }

    public void OnSelectPartClick(int index)
    {
        // Called by a cell with its slot index, which the selection part passes on to each
        // candidate item.
        HideModel();

        NGUITools.SetActive(selectPart.gameObject, true);
        selectPart.Show(this, index);
    }

    /// <summary>
    /// Entry point used by GangFightWinSelectPart.ClosePanel to bring the models back.
    /// </summary>
    public void ResetModel()
    {
        ShowModel();
    }

    private void ShowModel()
    {
        Utility.SetLayer(modelPart1Trans, LayerMask.NameToLayer(GameDefines.LayerUIModel));
        Utility.SetLayer(modelPart2Trans, LayerMask.NameToLayer(GameDefines.LayerUIModel));

        for (int i = 0; i < 5; i++)
        {
            if (null != gangFightWinCellPanelArr[i])
            {
                gangFightWinCellPanelArr[i].SetFaBaoObjStatus(true);
            }
        }
    }

    private void HideModel()
    {
        // Switching the layer instead of deactivating keeps the models and their state alive while
        // moving them off the UI model layer.
        Utility.SetLayer(modelPart1Trans, LayerMask.NameToLayer(GameDefines.LayerTerrain));
        Utility.SetLayer(modelPart2Trans, LayerMask.NameToLayer(GameDefines.LayerTerrain));

        for (int i = 0; i < 5; i++)
        {
            if (null != gangFightWinCellPanelArr[i])
            {
                gangFightWinCellPanelArr[i].SetFaBaoObjStatus(false);
            }
        }
    }
}
