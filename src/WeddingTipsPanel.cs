/*
 * Tip panel with a title, content, an asynchronously loaded model and up to two buttons. SetTipsUI
 * stores the OK and cancel callbacks and lays out the buttons for the chosen type. A click runs
 * the stored callback and then unloads the panel. While enabled the panel switches to the higher
 * UI camera, and both the panel and its model are put on the higher UI layer so that camera draws
 * them.
 */
using System;
using SHJXCORE;
using UnityEngine;

public class WeddingTipsPanel : PanelBase
{
    /// <summary>
    /// Child paths relative to the panel. They are used both to register sub-objects in Init and to
    /// look them up later.
    /// </summary>
    private const string mTitleLabel = "Anchor_Top/TitleLabel";

    private const string mContentLabel = "Anchor_Center/ContentLabel";

    private const string mOkButton = "Anchor_Bottom/0_OKButton";

    private const string mOkButtonLabel = "Anchor_Bottom/0_OKButton/Label";

    private const string mCancelButton = "Anchor_Bottom/1_CancelButton";

    private const string mCancelButtonLabel = "Anchor_Bottom/1_CancelButton/Label";

    private const string mButtonGrid = "Anchor_Bottom";

    private const string mModelRoot = "Model";

    private float autoCloseTime;

    private UIGrid buttonGrid;

    /// <summary>
    /// Each SetTipsUI call replaces these rather than adding to them, so only the latest OK and
    /// cancel actions run.
    /// </summary>
    private event Action okEventHandle;

    private event Action cancelEventHandle;

    /// <summary>
    /// Starts hidden.
    /// </summary>
    public void Awake()
    {
        Hide(true);
    }

    /// <summary>
    /// Registers each child path so FindSubObject can return it, then starts loading model 5001
    /// under the Model child.
    /// </summary>
    public override void Init()
    {
        base.Init();

        AddSubObject<UILabel>(mTitleLabel);
        AddSubObject<UILabel>(mContentLabel);
        AddSubObject<UIButton>(mOkButton);
        AddSubObject<UILabel>(mOkButtonLabel);
        AddSubObject<UIButton>(mCancelButton);
        AddSubObject<UIButton>(mCancelButtonLabel);
        AddSubObject<UIGrid>(mButtonGrid);
        Transform model = AddSubObject<Transform>(mModelRoot);
        CreateModel(5001, model);
    }

    /// <summary>
    /// Raises the panel into the higher UI layer every time it is shown.
    /// </summary>
    public override void Show(bool active)
    {
        base.Show(active);
        UIControl.Instance.SetHigherUILayer(gameObject, transform);
    }

    /// <summary>
    /// The click handlers are attached once with +=. The actions they run are read from the events
    /// at click time, so later SetTipsUI calls still take effect.
    /// </summary>
    private void Start()
    {
        UIButton okButton = FindSubObject<UIButton>(mOkButton);
        UIEventListener.Get(okButton.gameObject).onClick += OnOKButtonClick;

        UIButton cancelButton = FindSubObject<UIButton>(mCancelButton);
        UIEventListener.Get(cancelButton.gameObject).onClick += OnCancelButtonClick;
    }

    /// <summary>
    /// Overwrites both button captions. SetTipsUI changes a caption only when given a non-null
    /// name, so otherwise captions from an earlier call stay.
    /// </summary>
    public void SetButtonsLabel(string okButtonLabel, string cancelButtonLabel)
    {
        FindSubObject<UILabel>(mOkButtonLabel).text = okButtonLabel;
        FindSubObject<UILabel>(mCancelButtonLabel).text = cancelButtonLabel;
    }

    public void SetTipsUI(string strTitle, string strContent, ConfirmTipsType type, string okName, string cancelName, Action okAction, Action cancelAction)
    {
        okEventHandle = okAction;
        cancelEventHandle = cancelAction;

        if (okName != null)
        {
            FindSubObject<UILabel>(mOkButtonLabel).text = okName;
        }
        if (cancelName != null)
        {
            FindSubObject<UILabel>(mCancelButtonLabel).text = cancelName;
        }

        UIButton cancelButton = FindSubObject<UIButton>(mCancelButton);
        UIButton okButton = FindSubObject<UIButton>(mOkButton);
        UIGrid buttonGrid = FindSubObject<UIGrid>(mButtonGrid);

        // Ok_Button hides cancel and moves the grid to x 110. Cancel_Ok_Button shows both buttons
        // with the grid at x -10. No_Button hides both and leaves the grid where it is. Any other
        // value changes no buttons.
        switch (type)
        {
            case ConfirmTipsType.Ok_Button:
                {
                    if (buttonGrid)
                    {
                        buttonGrid.transform.localPosition = new Vector3(110f, -95f, 0);
                        buttonGrid.Reposition();
                    }
                    cancelButton.gameObject.SetActive(false);
                    okButton.gameObject.SetActive(true);
                    break;
                }
            case ConfirmTipsType.Cancel_Ok_Button:
                {
                    if (buttonGrid)
                    {
                        buttonGrid.transform.localPosition = new Vector3(-10f, -95f, 0);
                        buttonGrid.Reposition();
                    }
                    cancelButton.gameObject.SetActive(true);
                    okButton.gameObject.SetActive(true);
                    break;
                }

            case ConfirmTipsType.No_Button:
                {
                    cancelButton.gameObject.SetActive(false);
                    okButton.gameObject.SetActive(false);
                    break;
                }
        }


        UILabel titleLabel = FindSubObject<UILabel>(mTitleLabel);
        if (null != titleLabel)
        {
            titleLabel.text = strTitle;
        }

        UILabel contentLabel = FindSubObject<UILabel>(mContentLabel);
        if (null != contentLabel)
        {
            contentLabel.text = strContent;
        }

        //关闭等待界面
        if (null != UIControl.GetPanel("WaitLoadingPanel"))
        {
            UIControl.GetPanel("WaitLoadingPanel").Hide(true);
        }
    }

    public void SetContentLabel(string strContent)
    {
        UILabel contentLabel = FindSubObject<UILabel>(mContentLabel);
        if (null != contentLabel)
        {
            contentLabel.text = strContent;
        }
    }

    /// <summary>
    /// Paired with OnDisable: enabling switches to the higher UI camera, and disabling switches
    /// back to the normal one.
    /// </summary>
    void OnEnable()
    {
        UIControl.Instance.ShowHigherUICamera();
    }

    void OnDisable()
    {
        UIControl.Instance.ShowNormalUICamera();
    }

    /// <summary>
    /// The stored action runs first, then the panel unloads. A null action only closes the panel.
    /// </summary>
    void OnOKButtonClick(GameObject btn)
    {
        if (okEventHandle != null)
        {
            okEventHandle();
        }

        UnLoad(Panels.WeddingTipsPanel);
    }

    void OnCancelButtonClick(GameObject btn)
    {
        if (cancelEventHandle != null)
        {
            cancelEventHandle();
        }

        UnLoad(Panels.WeddingTipsPanel);
    }

    /// <summary>
    /// The model loads asynchronously. When it arrives, it is attached only if this panel is still
    /// registered and the parent exists. It is then reset to the parent's origin with unit scale
    /// and no rotation, and put on the higher UI layer together with its parent. Otherwise the
    /// model is deleted.
    /// </summary>
    private void CreateModel(int modelId, Transform parent)
    {
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(modelId,
            (tblId, obj, param) =>
            {
                if (null != obj)
                {
                    GameObject model = obj as GameObject;
                    PanelBase panel = UIControl.GetPanel(Panels.WeddingTipsPanel);
                    if (null != panel && null != parent)
                    {
                        model.AddComponentEx<AE_Host>();
                        model.AddComponentEx<AnimEventInvalid>();

                        Transform mt = model.transform;
                        mt.parent = parent;
                        mt.localPosition = Vector3.zero;
                        mt.localScale = Vector3.one;
                        mt.localRotation = Quaternion.identity;

                        Utility.SetLayer(parent, LayerMask.NameToLayer(GameDefines.LayerHigherUI));
                        Utility.SetLayer(mt, LayerMask.NameToLayer(GameDefines.LayerHigherUI));
                    }
                    else
                    {
                        SpriteManager.DeleteGameObject(model);
                    }
                }
            }, null, parent);
    }
}
