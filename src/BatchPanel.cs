/*
 * A quantity picker dialog: ShowMe fills the title, three description lines and a starting number,
 * then shows the panel, and the increment and decrement buttons step that number within the given
 * minimum and maximum. The number label's text is the only copy of the current count, so every
 * handler parses it back from the label. OK reports true with the count through the stored
 * callback, while Close and Cancel both report false with the count, and each then hides the
 * panel. Start must have looked up the widgets before ShowMe is called.
 */
using UnityEngine;

public class BatchPanel : PanelBase
{
    private const string _PathObj = "Anchor/Batch";
    private const string _PathTitle = "Anchor/Batch/TitleBG/TitleLabel";
    private const string _PathNumber = "Anchor/Batch/NumberBG/NumberLabel";
    private const string _PathDescription0 = "Anchor/Batch/Description0";
    private const string _PathDescription1 = "Anchor/Batch/Description1";
    private const string _PathDescription2 = "Anchor/Batch/Description2";
    private const string _PathButtonClose = "Anchor/Batch/ButtonClose";
    private const string _PathButtonOK = "Anchor/Batch/ButtonOK";
    private const string _PathButtonCancel = "Anchor/Batch/ButtonCancle";
    private const string _PathButtonInc = "Anchor/Batch/ButtonInc";
    private const string _PathButtonDec = "Anchor/Batch/ButtonDec";

    /// <summary>
    /// Receives whether the user confirmed and the count shown when the dialog closed.
    /// </summary>
    public delegate void BatchCallBack(bool Ret, int Num);

    /// <summary>
    /// Display settings for one ShowMe call; the defaults give a count of 1 within 1 to 99 and
    /// white text.
    /// </summary>
    public class BatchPanelParam
    {
        /// <summary>
        /// The title is read from the dictionary whenever a parameter object is built, including
        /// the shared default.
        /// </summary>
        public string TitleText = Config.GetDictionary(3139)._CN;
        public Color TitleColour = Color.white;
        public string DescriptionText0 = string.Empty;
        public Color DescriptionColour0 = Color.white;
        public string DescriptionText1 = string.Empty;
        public Color DescriptionColour1 = Color.white;
        public string DescriptionText2 = string.Empty;
        public Color DescriptionColour2 = Color.white;
        public int DefaultNum = 1;
        public int MinNum = 1;
        public int MaxNum = 99;
        public Color NumColour = Color.white;
    }

    /// <summary>
    /// Shared by every call that passes a null parameter object, so changing its fields changes
    /// every later null call.
    /// </summary>
    private static BatchPanelParam s_DefaultParam = new BatchPanelParam();

    private BatchCallBack _CallBack;
    private GameObject _PanelObj;
    private UILabel _TitleLabel;
    private UILabel _DescriptionLabel0, _DescriptionLabel1, _DescriptionLabel2;
    private UILabel _NumberLabel;
    private UIButton _ButtonClose, _ButtonOK, _ButtonCancel, _ButtonInc, _ButtonDec;
    /// <summary>
    /// Bounds for OnInc and OnDec, copied from the parameters on each ShowMe.
    /// </summary>
    private int _NumMin = 1;
    private int _NumMax = 99;

    public void ShowMe(BatchCallBack cb, BatchPanelParam Param)
    {
        _CallBack = cb;
        if (Param == null)
            Param = s_DefaultParam;
        _NumMax = Param.MaxNum;
        _NumMin = Param.MinNum;
        Set2Widget(Param);
        _PanelObj.SetActive(true);
    }

    /// <summary>
    /// Resolves each widget by its path under this transform and wires the close and cancel buttons
    /// to the same handler.
    /// </summary>
    private void Start()
    {
        _PanelObj = transform.FindChild(_PathObj).gameObject;
        _TitleLabel = transform.FindChild(_PathTitle).GetComponent<UILabel>();
        _NumberLabel = transform.FindChild(_PathNumber).GetComponent<UILabel>();
        _DescriptionLabel0 = transform.FindChild(_PathDescription0).GetComponent<UILabel>();
        _DescriptionLabel1 = transform.FindChild(_PathDescription1).GetComponent<UILabel>();
        _DescriptionLabel2 = transform.FindChild(_PathDescription2).GetComponent<UILabel>();

        GameObject obt = transform.FindChild(_PathButtonClose).gameObject;
        UIEventListener.Get(obt).onClick += OnCancel;
        _ButtonClose = obt.GetComponent<UIButton>();

        GameObject obo = transform.FindChild(_PathButtonOK).gameObject;
        UIEventListener.Get(obo).onClick += OnOK;
        _ButtonOK = obo.GetComponent<UIButton>();

        GameObject obcc = transform.FindChild(_PathButtonCancel).gameObject;
        UIEventListener.Get(obcc).onClick += OnCancel;
        _ButtonCancel = obcc.GetComponent<UIButton>();

        GameObject obi = transform.FindChild(_PathButtonInc).gameObject;
        UIEventListener.Get(obi).onClick += OnInc;
        _ButtonInc = obi.GetComponent<UIButton>();

        GameObject obd = transform.FindChild(_PathButtonDec).gameObject;
        UIEventListener.Get(obd).onClick += OnDec;
        _ButtonDec = obd.GetComponent<UIButton>();
    }

    private void Set2Widget(BatchPanelParam Param)
    {
        _TitleLabel.text = Param.TitleText;
        _TitleLabel.color = Param.TitleColour;

        // DefaultNum is written as given; only the buttons clamp to the bounds.
        _NumberLabel.text = Param.DefaultNum.ToString();
        _NumberLabel.color = Param.NumColour;

        _DescriptionLabel0.text = Param.DescriptionText0;
        _DescriptionLabel0.color = Param.DescriptionColour0;

        _DescriptionLabel1.text = Param.DescriptionText1;
        _DescriptionLabel1.color = Param.DescriptionColour1;

        _DescriptionLabel2.text = Param.DescriptionText2;
        _DescriptionLabel2.color = Param.DescriptionColour2;
    }

    private void OnOK(GameObject ob)
    {
        // The callback is optional; the panel hides either way.
        if (_CallBack != null)
            _CallBack(true, int.Parse(_NumberLabel.text));
        _PanelObj.SetActive(false);
    }

    private void OnCancel(GameObject ob)
    {
        if (_CallBack != null)
            _CallBack(false, int.Parse(_NumberLabel.text));
        _PanelObj.SetActive(false);
    }

    private void OnInc(GameObject ob)
    {
        int n = int.Parse(_NumberLabel.text);
        // Clamps at the top: with a maximum of 99, 99 becomes 100 and then goes back to 99.
        if ((n = (n + 1)) > _NumMax)
            n = _NumMax;
        _NumberLabel.text = n.ToString();
    }

    private void OnDec(GameObject ob)
    {
        int n = int.Parse(_NumberLabel.text);
        // Clamps at the bottom: with a minimum of 1, 1 becomes 0 and then goes back to 1.
        if ((n = (n - 1)) < _NumMin)
            n = _NumMin;
        _NumberLabel.text = n.ToString();
    }
}
