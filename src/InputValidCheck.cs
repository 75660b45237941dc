/*
 * Enforces two limits on an NGUI UIInput found on the same GameObject. While typing, Validate
 * refuses a character once the text's weight from InputContentCheck.GetByteCount reaches
 * characterLimit. On submit, ValidateContent strips characters the label's bitmap font cannot
 * draw, shows a green tip and writes the stripped text back.
 */
using System.Text;
using UnityEngine;


public class InputValidCheck : MonoBehaviour
{	
	UIInput mInput;

	void Start () 
	{
        mInput = GetComponent<UIInput>();
        if (null != mInput)
        {
            EventDelegate.Add(mInput.onSubmit, ValidateContent);
            mInput.onValidate = Validate;
        }
    }

    void ValidateContent()
    {
        if (mInput == null)
        {
            return;
        }

        bool bHasInvalidChar = false;
        string srcStr = mInput.value;
        string validStr = InputContentCheck.ValidateInput(mInput.label.bitmapFont, srcStr, out bHasInvalidChar);
        if (bHasInvalidChar)
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, NetModuleError.Instance.GetErrorInfo((int)InputContentCheck.CheckRetCode.InvalidCharError, NetModuleError.ErrorType.InputRuleError), Color.green);
            mInput.value = validStr;
        }
    }

    /// <summary>
    /// The weight is taken before ch is inserted, so with a limit of 10 and text of weight 9 a CJK
    /// character is still accepted, reaching 11. Returning '\0' refuses ch; otherwise the input's
    /// own validation decides.
    /// </summary>
    protected char Validate(string text, int pos, char ch)
    {
        if (mInput.characterLimit > 0)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            int count = InputContentCheck.GetByteCount(bytes);
            if (count >= mInput.characterLimit)
            {
                return '\0';
            }
        }

        return mInput.Validate(text, pos, ch);
    }
} 
