/*
 * One answer option button. setAnswerInfo gives it its text and the answer index it submits. A
 * click sends that index through ExamManager.CheckAnswer, unless clicks are blocked or BeRemove
 * has struck the option out until Reset.
 */
using UnityEngine;
using SHJXCORE;

public class ExamAnswer : MonoBehaviour
{
    const string mInfo = "Label";
    private int index;
    UILabel info;
    bool CanChose = true;
    UISprite mySprite;

    public void Init()
    {
        // Init must run before the other methods, which use the label and sprite it caches.
        info = transform.FindChild(mInfo).GetComponent<UILabel>();
        mySprite = (transform).GetComponent<UISprite>();
    }

    public void setAnswerInfo(string str, int index)
    {
        this.index = index;
        info.text = str;
    }

    void OnClick()
    {
        if (!Singleton<ExamManager>.Instance.isCanClick)
        {
            return;
        }
        if (CanChose)
        {
            Singleton<ExamManager>.Instance.CheckAnswer(index);
            Singleton<ExamManager>.Instance.LastQuestionId = Singleton<ExamManager>.Instance.curQuestionId;
        }
    }

    public void BeRemove()
    {
        mySprite.color = Color.red;
        CanChose = false;
    }

    public void ChangeColor(bool isRight)
    {
        mySprite.color = isRight ? Color.green : Color.red; 
    }

    public void Reset()
    {
        CanChose = true;
        mySprite.color = Color.white;
    }

}
