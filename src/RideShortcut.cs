/*
 * Drives a ride shortcut button with a cooldown. Clicking it toggles riding and starts a
 * one-second cooldown. LateUpdate counts the cooldown down, redraws the fill mask and label, and
 * moves the widget off-screen while no beasts are obtained.
 */
using UnityEngine;

public class RideShortcut : MonoBehaviour
{
    private Vector3 localPos = Vector3.zero;

    private const string mShortcutBtn = "ShortcutBtn";


    void Start()
    {
        try
        {
            localPos = transform.localPosition;

            // If any of these children is missing a lookup throws, the remaining steps, including
            // the click hookup, are skipped and only the message is logged.
            Transform ts = transform.FindChild(mShortcutBtn);
            icon = ts.FindChild("Icon").GetComponent<UISprite>();
            mask = ts.FindChild("Light").GetComponent<UISprite>();
            label = ts.FindChild("Label").GetComponent<UILabel>();
            mask.fillAmount = 0;
            label.text = string.Empty;
            UIEventListener.Get(ts.gameObject).onClick = OnClickmShortcutBtnBtn;
        }
        catch (System.Exception ex)
        {
            LogManager.Log(ex.Message, LogType.Error);
        }
    }

    private void OnClickmShortcutBtnBtn(GameObject btn)
    {
        if (curCD <= 0)
        {
            RideManager.ToggleRide(true);
            SetCd();
        }
        else
        {
            TipsManager.SetTips(TipsSystemType.FloatWordTips, "休息一下~", Color.red);
        }
    }

    private UISprite    icon = null;
    private UISprite    mask = null;
    private UILabel     label = null;

    private float       curCD = 0f;
    private float       totalCd = 1f;
    private float       rate = 0f;
    private string      text = string.Empty;

    private void SetCd(float cd = 1f)
    {
        // Negative durations are ignored and leave the current cooldown untouched.
        if (cd >= 0)
        {
            curCD     = cd;
            totalCd   = cd;
        }
    }

    void OutScreen(bool bOut)
    {
        if (false == bOut
             && MainCameraCtrl.Instance != null
             && MainCameraCtrl.Instance.IsRideShortcutShow)
        {
            transform.localPosition = localPos;
        }
        else
        {
            // Hiding shifts x by 8888 units instead of disabling the object, so LateUpdate keeps
            // running and can bring it back.
            transform.localPosition = new Vector3(localPos.x + 8888, localPos.y, localPos.z);
        }
    }

    void LateUpdate()
    {
        if (PersonControl.Instance == null)
        {
            return;
        }

        OutScreen(PersonControl.Instance.BeastsObtained.Count <= 0);

        if (curCD > 0)
        {
            // A cooldown above one second with 2.3 left shows "3s"; the one-second default starts
            // at "1.0", and with 0.4 left it shows "0.4" and fills the mask to 0.4.
            rate = curCD / totalCd;

            if (curCD > 1)
            {
                text = Mathf.CeilToInt(curCD) + "s";
            }
            else
            {
                text = curCD.ToString("0.0");
            }

            // Decremented after the display values are taken, so the first frame shows the full
            // duration.
            curCD -= Time.deltaTime;
        }
        else
        {
            rate = 0;
            text = string.Empty;
        }

        if (mask != null)
        {
            mask.fillAmount = rate;
        }

        if (label != null)
        {
            label.text = text;
        }
    }
}
