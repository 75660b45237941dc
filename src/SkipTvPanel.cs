/*
 * Wires the child SkipBtn to skip the current sequence through the sequence manager.
 */
using UnityEngine;

public class SkipTvPanel : MonoBehaviour
{
    private const string mSkipBtn = "SkipBtn";

    void Start()
    {
        Transform ts = transform.FindChild(mSkipBtn);
        // Without that child no click handler is attached.
        if (null == ts)
        {
            return;
        }

        UIEventListener.Get(ts.gameObject).onClick = OnClickSkipBtn;
    }

    private void OnClickSkipBtn(GameObject btn)
    {
        ValvaLor.SequenceManager.Instance.Skip();
    }
}
