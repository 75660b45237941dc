/*
 * Confirmation dialog for resolving cards, in one of two modes that SetInfo sets after Init has
 * set up the child widgets. Mode 0 resolves a chosen count of one card: the One section shows a
 * counter that the left and right buttons move between 0 and the resolvable count, and Label3
 * shows the yield. Mode 1 hides the counter and resolves in bulk, showing the onceNum passed in.
 * OK sends the matching ResolveCard request and hides the dialog; NO only hides it.
 */
using UnityEngine;
using selnero.message;

public class CardResolvePanel : PanelBase {

    public int resolveType { get; set; }
    public int cardId { get; set; }

    public int cardNum { get; set; }
    private int curNum;

    private string mBtnOK = "BtnOK";
    private string mBtnNO = "BtnNO";
    private string mLabel1 = "Labels/Label1";
    private string mLabel2 = "Labels/Label2";
    private string mLabel3 = "Labels/Label3";
    private string mOne = "One";
    private string mOneNum = "One/Num";
    private string mOneLeft = "One/BtnLeft";
    private string mOneRight = "One/BtnRight";

    public override void Init() {

        var okBtn = AddSubObject<UIImageButton>(mBtnOK);
        UIEventListener.Get(okBtn.gameObject).onClick += OnBtnOkClick;

        var noBtn = AddSubObject<UIImageButton>(mBtnNO);
        UIEventListener.Get(noBtn.gameObject).onClick += OnBtnNoClick;

        AddSubObject<UILabel>(mLabel1);
        AddSubObject<UILabel>(mLabel2);
        AddSubObject<UILabel>(mLabel3);

        var left = AddSubObject<Transform>(mOneLeft);
        UIEventListener.Get(left.gameObject).onClick += OnBtnLeftClick;

        var right = AddSubObject<Transform>(mOneRight);
        UIEventListener.Get(right.gameObject).onClick += OnBtnRightClick;

        AddSubObject<Transform>(mOne);
        AddSubObject<UILabel>(mOneNum);
    }

    public void SetInfo(int type, int id, int onceNum) {
        resolveType = type;

        cardId = id;
        // In mode 0, an id missing from Config returns early and leaves the One section, the
        // labels and the counter from any earlier call.
        if (resolveType == 0) {
            var cardBase = Config.GetCardBase(id);
            if (cardBase == null) {
                return;
            }
            NGUITools.SetActive(FindSubObject<Transform>(mOne).gameObject, true);


            FindSubObject<UILabel>(mLabel1).text = string.Format(Config.GetDictionary(301826)._CN, cardBase.name);
            cardNum = CardManager.Instance.getResolveNum(id);
            // The counter starts at the maximum, so OK is enabled unless the resolvable count is
            // zero.
            curNum = cardNum;
            RefreshOneNum();
            RefreshGetNum();
        } else if (resolveType == 1) {
            NGUITools.SetActive(FindSubObject<Transform>(mOne).gameObject, false);

            FindSubObject<UILabel>(mLabel1).text = Config.GetDictionary(301827)._CN;
            FindSubObject<UIImageButton>(mBtnOK).isEnabled = true;
            FindSubObject<UILabel>(mLabel3).text = onceNum + "";
        }
    }

    private void RefreshOneNum() {
        FindSubObject<UILabel>(mOneNum).text = curNum + "";
        var okBtn = FindSubObject<UIImageButton>(mBtnOK);
        // OK stays disabled at zero, in line with the curNum check in OnBtnOkClick.
        okBtn.isEnabled = curNum > 0;
    }

    private void RefreshGetNum() {
        var cardBase = Config.GetCardBase(cardId);
        if (cardBase != null) {
            // The yield is count times the card's resolve value: 3 cards at resolve 20 show 60.
            FindSubObject<UILabel>(mLabel3).text = (curNum * cardBase.resolve) + "";
        }
    }

    private void OnBtnOkClick(GameObject btn) {
        if (resolveType == 0) {
            if (curNum <= 0) {
                return;
            }
            CardManager.Instance.ResolveCard(0, cardId, curNum);
            Hide(true);

        } else if (resolveType == 1) {
            // Bulk mode sends zero for both the card id and the count.
            CardManager.Instance.ResolveCard(1, 0, 0);
            Hide(true);
        }
    }

    private void OnBtnNoClick(GameObject btn) {
        Hide(true);
    }

    private void OnBtnLeftClick(GameObject btn) {
        if (curNum > 0) {
            curNum--;
        }
        RefreshOneNum();
        RefreshGetNum();
    }

    private void OnBtnRightClick(GameObject btn) {
        // cardNum caps the counter at the amount read when SetInfo ran.
        if (curNum < cardNum) {
            curNum++;
        }
        RefreshOneNum();
        RefreshGetNum();
    }

    public override void Show(bool active) {
        base.Show(active);
    }

    public override void Hide(bool disable) {
        base.Hide(disable);
    }
    
}
