/*
 * Checks text the player types before it is used. CheckInputContent first weighs the text with
 * GetByteCount, where a character up to U+00FF counts 1 and any other UTF-16 code unit counts 2.
 * It then compares that weight with the limits for the usage context, and for account names also
 * applies a letters, digits and underscore pattern. ValidateInput and CheckWordInvaild test each
 * character against an NGUI bitmap font: the first strips characters that have no glyph, the
 * second only reports them.
 */
using System.Text;
using UnityEngine;
using System.Text.RegularExpressions;


[ExecuteInEditMode]
public class InputContentCheck
{
    public enum CheckSourceType
    {
        Account,
        Game,
        Chat,
        Mail
    }

    public enum CheckRetCode
    {
        UNKOWN = 0,
        //整体正确返回
        Succsess = 1,

        //无效字符
        InvalidCharError = 100201,
        //账号匹配失败
        MatchWordAndNumber = 100202,
        //账号规则错误:账号必须以字母或下划线开头，可以使用字母、数字、下划线
        AccountRuleError = 100203,
        //EMPTY
        EmptyError = 100204,
        //账号长度错误:长度必须在[6,20]限
        AccountLengthError = 100205,
        //名字长度错误:长度必须在[4,12]它限制
        NameLengthError = 100211,
        /// <summary>
        /// Has the same value, 100211, as NameLengthError, so the two compare equal; the Game case
        /// returns NameLengthError.
        /// </summary>
        GameLengthError = 100211,
        //字长错误
        WordError = 100212,
        //聊天长度错误:长度必须在200以下
        ChatLengthError = 100213,
        //电子邮件长度错误
        MailLengthError = 100214,
        //字长错误
        ChatWordError = 100215,
    }
    
    /// <summary>
    /// 检查输入内容是否合法
    /// </summary>
    /// <param name="content">内容</param>
    /// <param name="where">内容使用场合,方便检查错误码</param>
    public static CheckRetCode CheckInputContent(string content, CheckSourceType where)
    {
        // Null and empty input is rejected before the context is looked at, so even Chat and Mail,
        // which have no lower bound, never accept an empty string.
        if (string.IsNullOrEmpty(content))
        {
            return CheckRetCode.EmptyError;
        }
        byte[] bytes = Encoding.Unicode.GetBytes(content);
        // The weight is not the character count: "ab中" encodes to 6 bytes, two of whose high bytes
        // are 0, giving 4.
        int count = GetByteCount(bytes);

        switch (where)
        {
            case CheckSourceType.Account:
                // The pattern runs only after the length passes, so a name that is too short or
                // too long reports the length error even if its characters are also invalid.
                if (count >= 6 && count <= 20)
                {
                    if (!matchWordAndNumber(content))
                    {
                        return CheckRetCode.MatchWordAndNumber;
                    }
                    else
                    {
                        return CheckRetCode.Succsess;
                    }
                }
                return CheckRetCode.AccountLengthError;
            case CheckSourceType.Game:
                // Weight 4 to 12: two CJK characters (weight 4) pass, while three ASCII letters
                // (weight 3) do not.
                if (count >= 4 && count <= 12)
                {
                    return CheckRetCode.Succsess;
                }
                return CheckRetCode.NameLengthError;
            case CheckSourceType.Chat:
                if (count <= 200)
                {
                    return CheckRetCode.Succsess;
                }
                return CheckRetCode.ChatLengthError;
            case CheckSourceType.Mail:
                if (count <= 500)
                {
                    return CheckRetCode.Succsess;
                }
                return CheckRetCode.MailLengthError;
        }

        // Reached only for a CheckSourceType value with no case, such as an integer cast to the
        // enum.
        return CheckRetCode.UNKOWN;
    }

    /// <summary>
    /// Expects UTF-16 little-endian bytes as made by Encoding.Unicode, where each odd index holds a
    /// code unit's high byte. Each zero high byte takes 1 off the total, so characters up to U+00FF
    /// weigh 1, all others weigh 2, and a surrogate pair weighs 4. Because byte is unsigned, &lt;=
    /// 0 only matches 0.
    /// </summary>
    public static int GetByteCount(byte[] srcBytes)
    {
        int count = srcBytes.Length;
        for (int index = 1, len = srcBytes.Length; index < len; index += 2)
        {
            if (srcBytes[index] <= 0)
            {
                count--;
            }
        }

        return count;
    }

    /// <summary>
    /// Returns a copy of context that keeps only the characters the font's bitmap data has a glyph
    /// for. Each dropped character is logged, and bHasInvalidChar is set if any was dropped;
    /// context must not be null.
    /// </summary>
    public static string ValidateInput(UIFont inputFont, string context, out bool bHasInvalidChar)
    {
        bHasInvalidChar = false;
        StringBuilder sb = new StringBuilder();
        for (int index = 0, len = context.Length; index < len; index++)
        {
            char ch = context[index];
            BMGlyph g = inputFont.bmFont.GetGlyph(ch);
            if (g != null)
            {
                sb.Append(ch);
            }
            else
            {
                LogManager.Log("\ninvalid char : " + ch, LogType.Log);
                bHasInvalidChar = true;
            }
        }

        return sb.ToString();
    }

    private static bool matchWordAndNumber(string sentence)
    {
        // Matches one or more ASCII letters, digits or underscores spanning the whole string.
        return Regex.IsMatch(sentence, "^[a-z0-9A-Z_]+$");
    }

    /// <summary>
    /// Returns true when str is null or empty, or when every character has a glyph in the font.
    /// Otherwise it returns false at the first missing glyph, first showing dictionary text 4020 as
    /// a red floating tip unless bTips is false.
    /// </summary>
    public static bool CheckWordInvaild(string str, UIFont font, bool bTips = true)
    {
        if (string.IsNullOrEmpty(str))
        {
            return true;
        }

        for (int index = 0; index < str.Length; index++)
        {
            BMGlyph g = font.bmFont.GetGlyph(str[index]);
            if (g == null)
            {
                if (bTips)
                {
                    TipsManager.SetTips(TipsSystemType.FloatWordTips, Config.GetDictionary(4020)._CN, Color.red);
                }

                return false;
            }
        }

        return true;
    }
}
