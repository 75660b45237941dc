/*
 * On submit, strips NGUI symbols from a single-line UIInput, appends the text to a UITextList,
 * then clears and deselects the input.
 */
using UnityEngine;

[RequireComponent(typeof(UIInput))]
public class FriendChatInput : MonoBehaviour
{
    public UITextList textList;
    UIInput mInput;
    // Use this for initialization
    void Start()
    {
        mInput = GetComponent<UIInput>();
        mInput.label.maxLineCount = 1;
    }

    public void OnSubmit()
    {
        if (textList != null)
        {
            string text = NGUIText.StripSymbols(mInput.value);

            // Input that strips to nothing is ignored and left in the field.
            if (!string.IsNullOrEmpty(text))
            {
                textList.Add(text);
                mInput.value = string.Empty;
                mInput.isSelected = false;
            }
        }
    }
}
