/*
 * Runs the role-selection screen and its buttons for deleting or recovering a role, entering the
 * game and returning to login. Show picks a role index with GetSelectedRole and stores it in
 * LoginManager.Instance.CurRoleIndex. Every later handler reads that index as its slot in
 * mRoleInfoList. A role with a positive DeleteRoleTime is treated as pending deletion: the delete
 * button sends a recover request instead, and entering the game is refused. Deleting goes through
 * a confirm dialog whose OK and cancel callbacks re-enable model spinning. SetSpinInMouseTarget
 * swaps the spun model after a delay using Invoke.
 */
using UnityEngine;
using System;
using System.Text;
using System.Xml.Serialization;
using selnero.message;
using SHJXCORE;


public class SelectRolePanel : PanelBase
{
    /// <summary>
    /// Child paths below the panel, resolved by AddSubObject during Init and by FindSubObject
    /// afterwards.
    /// </summary>
    private const string mDeleteRoleButton	= "DeleteBtn";
    private const string mDeleteRoleLabel	= "DeleteBtn/Delete";
    private const string mRecoverRoleLabel  = "DeleteBtn/Recover";
    private const string mEnterGameButton = "EnterGameBtn";
    private const string mReturnButton = "RoleInfo/ReturnBtn";
    private const string mRoleBtn = "RoleList/RoleBtn";
    private const string mRoleInfo = "RoleInfo";
    private const string mSpinWithMouse = "SpinInMouse";
    /// <summary>
    /// Three role slots, filled in Init from the child paths "RoleList/RoleBtn0" to
    /// "RoleList/RoleBtn2".
    /// </summary>
    private RoleBtn[] roleBtnArr = new RoleBtn[3];

    /// <summary>
    /// ResetRoleLabel shows exactly one of these two labels, so the same DeleteBtn reads as either
    /// delete or recover.
    /// </summary>
    private Transform deleteRoleLabel;
    private Transform recoverRoleLabel;

    private RoleInfo roleInfo;

    public SelectRolePanel()
    {
    }

    public override void Init()
    {
        base.Init();

        UIButton bt;

        //删除角色
        bt = AddSubObject<UIButton>(mDeleteRoleButton);
        UIEventListener.Get(bt.gameObject).onClick += DeleteButtonClick;

        //进入游戏
        bt = AddSubObject<UIButton>(mEnterGameButton);
        UIEventListener.Get(bt.gameObject).onClick += EnterButtonClick;

        //返回按钮
        bt = AddSubObject<UIButton>(mReturnButton);
        UIEventListener.Get(bt.gameObject).onClick += ReturnButtonClick;

        AddSubObject<SpinWithMouse>( mSpinWithMouse );

        deleteRoleLabel = AddSubObject<Transform>(mDeleteRoleLabel);
        recoverRoleLabel = AddSubObject<Transform>(mRecoverRoleLabel);

        roleInfo = AddSubObject<RoleInfo>(mRoleInfo);
        StringBuilder sb = new StringBuilder();
        // The builder is cleared on each pass so that names don't accumulate; for example, i = 2
        // yields "RoleList/RoleBtn2".
        for (int i = 0; i < 3; ++i)
        {
            sb.Length = 0;
            roleBtnArr[i] = AddSubObject<RoleBtn>(sb.Append(mRoleBtn).Append(i).ToString());
        }
    }

    public override void Show(bool enable = true)
    {
        try
        {
            // Hides every panel first, so that base.Show leaves this panel as the only one
            // visible.
            UIControl.Instance.PanelManager.HideAllPanel(true);
            base.Show(enable);
            // This must run before the role buttons and OnSelectRoleClick, because both read
            // CurRoleIndex.
            LoginManager.Instance.CurRoleIndex = GetSelectedRole();

            for (int i = 0; i < 3; i++)
            {
                if (null != roleBtnArr[i])
                {
                    // Buttons receive the one-based indices 1 to 3, which matches GetSelectedRole
                    // scanning mRoleInfoList from index 1.
                    roleBtnArr[i].InitRoleBtn(i + 1);
                }
            }

            OnSelectRoleClick();

            // Clears the previous preview; a new one is drawn only when the selected slot holds a
            // role, so an empty slot leaves no model.
            ProfessionsPresentation.Instance.Reset();
            if (LoginManager.Instance.CurRoleIndex > 0 &&
                LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] != null)
            {
                LCRoleInfoRet roleInfo = LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex];
                ProfessionsPresentation.Instance.SetSelectRoleProfession(roleInfo.CareerId, roleInfo.SexId, roleInfo.WeaponId, roleInfo.ClothesId, roleInfo.FabaoId, roleInfo.WingId, roleInfo.WeaponStarLevel, roleInfo.FashionId);
            }

            LoginManager.Instance.ShowMainCamera();

            LoginBackground loginBg = UIControl.GetPanel("LoginBg") as LoginBackground;
            loginBg.HideTruely();
        }
        catch (UnityException e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
        catch (Exception e)
        {
            LogManager.Log(e.ToString(), LogType.Exception);
        }
    }

    public override void Hide(bool disable)
    {
        base.Hide(disable);
    }

    /// <summary>
    /// DeleteButtonClick turns spinning off while the confirm dialog is up. DeleteRole and
    /// CleanDeleteRole, the dialog's OK and cancel callbacks, turn it back on.
    /// </summary>
    public void SetSpinInMouse(bool active)
    {
        this.FindSubObject<SpinWithMouse>(mSpinWithMouse).gameObject.SetActive(active);
    }

    /*
     * 删除角色点击按钮
     */

    //点击删除角色按钮
    private void DeleteButtonClick(GameObject button)
    {
        SetSpinInMouse(false);
        // An empty slot shows tip 8309 and stops here, before any request is built.
        if (LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] == null)
        {
            LoginManager.Instance.SetFloatTips(Config.GetDictionary(8309)._CN, Color.red);
            return;
        }
        // A positive DeleteRoleTime marks a role as pending deletion, so this same button sends a
        // recover request instead of a delete.
        if (LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].DeleteRoleTime > 0)
        {
            //恢复角色
            RecoverRole();
        }
        else
        {
            //删除角色
            if (LoginManager.Instance.mLoginRet == null || LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] == null)
            {
                LoginManager.Instance.SetFloatTips(Config.GetDictionary(8309)._CN, Color.red);
                return;
            }

            // The confirm text fills format string 8303 with the role's name, level and profession
            // name (looked up by CareerId), then adds string 8304 on a new line.
            string deleteConfirmMsg = string.Format(Config.GetDictionary(8303)._CN, LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].RoleName,
                LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].RoleLevel, GameDefines.ProfessionName[LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].CareerId])
                + "\n" +
                Config.GetDictionary(8304)._CN;

            // DeleteRole runs on OK and CleanDeleteRole runs on cancel; nothing is sent to the
            // server until OK is pressed.
            TipsManager.SetTips(TipsSystemType.ConfirmTips, Config.GetDictionary(8308)._CN, deleteConfirmMsg, ConfirmTipsType.Cancel_Ok_Button, DeleteRole, CleanDeleteRole);
        }
    }
    //恢复删除
    private void RecoverRole()
    {
        //发送恢复角色
        CLRecoverRole recoverRole = new CLRecoverRole();
        // The request carries only the role's PlayerId; the wait panel stays up until something
        // else hides it.
        recoverRole.PlayerId = LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].PlayerId;
        NetManager.Instance.SendToGameServer(recoverRole);

        //显示等待loading
        UIControl.GetPanel("WaitLoadingPanel").Show(true);
    }
    //确定删除角色
    private void DeleteRole()
    {
        SetSpinInMouse(true);
        //发送删除角色
        CLDeleteRole deleteRole = new CLDeleteRole();
        // The request carries only the role's PlayerId, the same as in the recover path.
        deleteRole.PlayerId = LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].PlayerId;
        NetManager.Instance.SendToGameServer(deleteRole);

        //显示等待loading
        UIControl.GetPanel("WaitLoadingPanel").Show(true);
    }
    //取消删除角色
    private void CleanDeleteRole()
    {
        SetSpinInMouse(true);
    }
    //点击进入游戏按钮
    private void EnterButtonClick(GameObject button)
    {
        LCRoleInfoRet curRoleInfo = LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex];
        if (curRoleInfo == null)
        {
            Debug.LogError("SelecetRolePanel.EnterButtonClick(获取当前角色信息失败)");
            return;
        }
          
        //删除角色检查
        if (curRoleInfo.DeleteRoleTime > 0)
        {
            // A role pending deletion cannot enter the game; tip 8302 is shown instead.
            LoginManager.Instance.SetFloatTips(Config.GetDictionary(8302)._CN, Color.red);
            return;
        }
        // Copies the role's weapon, clothes and weapon star level into LoginManager before
        // BeginGameAction is called.
        LoginManager.Instance.weaponId = curRoleInfo.WeaponId;
        LoginManager.Instance.clothId = curRoleInfo.ClothesId;
        LoginManager.Instance.weaponStarLevel = curRoleInfo.WeaponStarLevel;

        LoginManager.Instance.BeginGameAction(true);
        AudioManager.Instance.PlaySound(30212);
    }


    //返回按钮
    private void ReturnButtonClick(GameObject button)
    {
        LoginManager.Instance.BackToLoginPanel();
        // For this channel id only, the quick-login panel has NeedStartLogin cleared after going
        // back to login.
        if (LoginManager.channelId == 10118)
        {
            QuickLoginPanel ql = UIControl.GetPanel("QuickLoginPanel") as QuickLoginPanel;
            ql.NeedStartLogin = false;
        }
    }

    //获得最近选择过的角色
    private int GetSelectedRole()
    {
        // Fallback order: first keep a current index that points at a role. If the index is unset
        // (0 or less), load the saved index into CurRoleIndex by ref. If the result is still unset
        // or empty, take the first filled slot from 1 upward. Example: current index 0, saved
        // index 2, slot 2 empty and slot 1 filled gives 1. If every slot is empty, CurRoleIndex is
        // returned as is.
        if (LoginManager.Instance.CurRoleIndex > 0 &&
            LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] != null)
        {
            return LoginManager.Instance.CurRoleIndex;
        }

        if (LoginManager.Instance.CurRoleIndex <= 0)
        {
            DataStorage.GetInstance.GetPlayerInfo(GameDefines.SavedRoleInde, ref LoginManager.Instance.CurRoleIndex);
        }

        if (LoginManager.Instance.CurRoleIndex <= 0 ||
            LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] == null)
        {
            for (int i = 1; i < LoginManager.Instance.mRoleInfoList.Length; i++)
            {
                if (LoginManager.Instance.mRoleInfoList[i] != null)
                {
                    return i;
                }
            }
        }
        return LoginManager.Instance.CurRoleIndex;
    }

    //点击按钮
    public void OnSelectRoleClick()
    {
        //设置角色信息
        if (LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex] != null)
        {
            // The role info view is set from the current role's CareerId, and the labels are
            // refreshed only when that slot holds a role.
            if (null != roleInfo)
            {
                roleInfo.InitRoleInfo(LoginManager.Instance.mRoleInfoList[LoginManager.Instance.CurRoleIndex].CareerId);
            }
            ResetRoleLabel();
        }
    }

    public void ResetRoleLabel()
    {
        // Uses LoginManager.mRoleDeleteTime at the current index, not the role's own
        // DeleteRoleTime, to choose between the delete and recover labels.
        if (LoginManager.Instance.mRoleDeleteTime[LoginManager.Instance.CurRoleIndex] > 0)
        {
            NGUITools.SetActive(deleteRoleLabel.gameObject, false);
            NGUITools.SetActive(recoverRoleLabel.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(deleteRoleLabel.gameObject, true);
            NGUITools.SetActive(recoverRoleLabel.gameObject, false);
        }
    }

    /// <summary>
    /// Holds the pending target until the deferred setSpinInMouseTarget applies it.
    /// </summary>
    Transform spinTarget;
    public void SetSpinInMouseTarget(Transform target, float time)
    {
        spinTarget = target;
        // Clears the target right away so the deferred call finds it null and is allowed to apply
        // spinTarget.
        FindSubObject<SpinWithMouse>(mSpinWithMouse).target = null;
        // Invoke finds the method by its string name, so renaming setSpinInMouseTarget silently
        // breaks this delay.
        Invoke("setSpinInMouseTarget", time);
    }

    private void setSpinInMouseTarget()
    {
        SpinWithMouse self = FindSubObject<SpinWithMouse>(mSpinWithMouse);
        // The target is applied only while it is still null; the local rotation is zeroed first.
        // CancelInvoke then drops any other pending calls. If two calls are made, the first timer
        // to fire applies the most recent spinTarget.
        if (null != self && null == self.target)
        {
            FindSubObject<SpinWithMouse>(mSpinWithMouse).transform.localRotation = Quaternion.identity;
            FindSubObject<SpinWithMouse>(mSpinWithMouse).target = spinTarget;
            CancelInvoke("setSpinInMouseTarget");
        }
    }
}
