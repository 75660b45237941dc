/*
 * Holds the server's integer error codes as named constants grouped by game feature, and turns any
 * code into display text. GetErrorInfo looks the code up with Config.GetDictionary and returns the
 * entry's _CN text, logging and returning an empty string if the lookup throws. ShowNetworkError
 * uses that text to build a confirm dialog, reaching GetErrorInfo through the shared Instance
 * accessor. The constants are compared against codes the server sends back, so each value must
 * match the server side exactly.
 */
using SHJX_CORE.net;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Linq;

/// <summary>
/// Instance members do the code-to-text lookup; the constants and ShowNetworkError are static and
/// need no instance.
/// </summary>
public class NetModuleError
{

    /// <summary>
    /// Category passed alongside a code to GetErrorInfo; ShowNetworkError always passes GameError.
    /// </summary>
    public enum ErrorType
    {
        LoginError,
        GameError,
        GangError,
        InputRuleError
    }
    #region 通用错误码
    //(9) 用户未激活
    public const int LOGIN_USER_NOT_ACTIVE = 100009;
    //(13) 帐号被人踢下线
    public const int ACCOUNT_EXIST_ONLINE = 100013;
    //快速登录验证失败
    public const int QUICK_LOGIN_VERIFY_FAILED = 100018;
    #endregion

    #region 活动
    //(300010) "活动未开始"
    public const int ACTIVITY_NO_START = 300010;
    //(300019) 活动即将开始
    public const int ACTIVITY_WILL_START = 300019;
    #endregion

    #region 初始化请求
    //(300206) 等待连接服务器
    public const int INITGAME_WAIT_CONNECT = 300206;
    #endregion

    #region 坐骑
    //(301305) 坐骑养成物品不足
    public const int RIDE_OPT_LEVELUP_NOITEM = 301305;
    //(301306) 坐骑养成费用不足
    public const int RIDE_OPT_LEVELUP_NOMONEY = 301306;
    //(301307) 坐骑养成失败
    public const int RIDE_OPT_LEVELUP_FAILED = 301307;
    //(301308) 坐骑养成成功
    public const int RIDE_OPT_LEVELUP_SUCESS = 301308;
    //(301309) 坐骑养成条件不符
    public const int RIDE_OPT_LEVELUP_DISABLE = 301309;
    //(301310) 坐骑已获取,不能重复获取
    public const int RIDE_OPT_GET_DUPLICATION = 301310;
    //(301313) 没有拥有此坐骑
    public const int RIDE_OPT_NOT_OWN = 301313;
    //(300602) 角色等级不符合要求
    public const int PLAYER_LEVEL_ERROR = 300602;
    #endregion

    #region 法宝
    //(301406) 法宝突破金钱不够
    public const int FABAO_OPT_LEVELUP_NOMONEY = 301406;
    //(301407) 法宝突破道具不够
    public const int FABAO_OPT_LEVELUP_NOITEM = 301407;
    //(301408) 法宝已达到最大等级
    public const int FABAO_OPT_LEVEL_ERROR = 301408;
    #endregion

    #region Vip
    // (302101) VIP不满足
    public const int VIP_REWARD_LEVEL_ERROR = 302101;
    // (302102) 礼包已领取
    public const int VIP_REWARD_REPEAT_ERROR = 302102;
    #endregion

    #region 角色成长
    //(300648) 加点失败因为vip
    public const int EQUIP_STRENGTH_VIP_ERROR = 300648;
    // (301615) 角色成长达到阶段顶
    public const int ADD_EXP_MAX_LIMIT = 301615;
    #endregion

    #region 帮派
    //po_errror_code = 500028   ,msg_global_error_gang_level_max   // 帮派,不能继续提升帮派等级
    public const int Gang_Opt_Code_Level_Max = 500028;
    //po_errror_code = 500042   ,msg_global_error_create_need_level  // 帮派,创建帮派,级别不符提炼
    public const int Gang_Opt_Create_Fail_Level = 500042;
    //po_errror_code = 500006   ,msg_global_error_level_fail   // 帮派,创建失败,级别不符
    public const int Gang_Opt_Code_Fail_Level = 500006;
    //po_errror_code = 500009   ,msg_global_error_join_has   // 帮派,申请已经申请过,[申请冲突]
    public const int Gang_Opt_Code_Fail_Join_Has = 500009;
    //po_errror_code = 500014   ,msg_global_error_no_gang   // 帮派,不是帮派成员
    public const int GANG_ERROR_NO_GANG = 500014;
    //po_errror_code = 500035   ,msg_gang_apply_opt_job_limit   //帮派未判断自己的职位,授权能力是否有权管理申请[暂时无用]
    public const int Gang_Apply_Opt_Job_Limit = 500035;
    //po_errror_code = 500010   ,msg_global_error_auth_not_enough   // 帮派,申请通过制定职位已经满了[需要设置流程]
    public const int Gang_Opt_Code_Fail_AuthNotEnough = 500010;
    //po_errror_code = 500036   ,msg_gang_chang_master_job_limit   //帮派更换帮主不能被其他人操作
    public const int Gang_Chang_Master_Job_Limit = 500036;
    //po_errror_code = 500037   ,msg_gang_job_chang_job_limit   //其他不能更换职能
    public const int Gang_Chang_Job_Limit = 500037;
    //po_errror_code = 500038   ,msg_gang_job_chang_target_master_job_limit   //帮派管理对象是帮主
    public const int Gang_Chang_Job_Target_ERROR = 500038;
    //po_errror_code = 500040   ,msg_gang_chang_notice_job_limit   //帮派成员更改帮派通告权限不足
    public const int Gang_Change_Notice_Job_Error = 500040;
    //po_errror_code = 500041   ,msg_gang_out_time_limit   //退帮时间未到
    public const int Gang_Out_Time_CD = 500041;
    //po_errror_code = 500043   ,msg_gang_contribute_not_enough   //帮派祈福时帮贡不足
    public const int Gang_Contri_Not_Enough = 500043;
    //po_errror_code = 500044   ,msg_gang_receive_welfare_repeat   //帮派福利已经领取,重复领取
    public const int Gang_Welfare_Reward_Repeat = 500044;
    //po_errror_code = 500045   ,msg_gang_giftcount_not_enough   //帮派分享次数太多了
    public const int Gang_GiftCount_Not_Enough = 500045;
    //po_errror_code = 500060   ,msg_global_error_gang_distribure_zero   //领取军团历史贡献为0
    public const int Gang_Distribure_Zero_Error = 500060;
    //po_errror_code = 500061   ,msg_global_error_gang_distribure_select_zero   //军团分配额度为0
    public const int Gang_Distribure_Select_Zero_Error = 500061;
    //po_errror_code = 500064   ,msg_global_error_gang_distribure_count   //领取军团历史贡献为0
    public const int Gang_Distribute_Count_Error = 500064;
    //po_errror_code = 500046   ,msg_gang_receive_salary_repeat   //帮派薪水已经领取,重复领取
    public const int Gang_Salary_Reward_Repeat = 500046;
    //po_errror_code = 500047   ,msg_gang_receive_welfare_time_limit   //时间不符合web端
    public const int Gang_Welfare_Reward_Time_Error = 500047;
    //po_errror_code = 500049   ,msg_gang_building_level_max   //帮派建筑到达最大等级
    public const int Gang_Building_Level_Max_Error = 500049;
    //po_errror_code = 500050   ,msg_gang_building_money_error   //帮派建设不符合建设要求
    public const int Gang_Building_Money_Error = 500050;
    //po_errror_code = 500051   ,msg_gang_building_gang_level_error   //建筑等级不能高于当前帮派等级
    public const int Gang_Building_Gang_Level_Error = 500051;
    //po_errror_code = 500053   ,msg_gang_skill_level_max   //帮派技能已经到达最高等级
    public const int Gang_Skill_Level_Max_Error = 500053;
    //po_errror_code = 500055   ,msg_gang_skill_money_error   //帮派技能升级条件不满足
    public const int Gang_Skill_Money_Error = 500055;
    //po_errror_code = 500101   ,msg_global_error_gang_fight_info_null   //获取军团攻防战信息为空值
    public const int GANG_FIGHT_INFO_NULL = 500101;
    //帮派商店:军团贡献度不足
    public const int GANG_BUILDPOINT_ERROR = 500086;
    //帮派商店:帮派元宝不足
    public const int GANG_GOLD_ERROR = 500087;
    #endregion

    #region 好友
    // (500205）
    public const int FRIEND_REPEAT_ERROR = 500205;
    // (500214）
    public const int FLOWER_COUNT_ERROR = 500214;
    // (500215）
    public const int FLOWER_FRIEND_ERROR = 500215;
    // (500216）
    public const int FLOWER_SEX_ERROR = 500216;
    // (500218）
    public const int FRIEND_MYSELF_ERROR = 500218;
    // (500219）
    public const int FLOWER_MYSELF_ERROR = 500219;
    // (500253）不单单是好友的错误码
    public const int FLOWER_NOT_BE_FRIEND = 500253;
    #endregion

    #region 副本

    // （300701 等级不够，无法进入附本
    public const int ENTERCOPY_FAIIL_LV = 300701;
    // （300705 时间错误
    public const int ENTERCOPY_FAIIL_TIME_ERROR = 300705;
    // （300708 BUY表导致组队无法进入副本
    public const int COPY_BUY_TABLE_ERROR = 300708;

    #endregion
    
    #region 每日任务
    
    // (302205) 每日任务完成计数有误
    public const int DAILY_MISSION_COUNT_ERROR = 302205;
    
    #endregion

    #region 攻城掠地
    // pb_error_kill_player_pk_pk_killer	8610	你是恶人，不能组队！让善良点在一起组队吧
    public const int PK_MODE_KILLER_TIP = 8610;
    #endregion
    /// <summary>
    /// Public parameterless constructor; callers in the shown code obtain the object through
    /// Instance instead.
    /// </summary>
    public NetModuleError()
    {

    }

    /// <summary>
    /// Shared accessor that delegates to Singleton.GetInstance; ShowNetworkError goes through it to
    /// call GetErrorInfo.
    /// </summary>
    public static NetModuleError Instance
    {
        get
        {
            return Singleton.GetInstance<NetModuleError>();
        }
    }
    /// <summary>
    /// 获取服务器通讯出错的消息
    /// </summary>
    public string GetErrorInfo(int _codeId, ErrorType _type)
    {
        // Any failure is turned into an empty string, so a caller always gets a non-null string
        // back.
        try
        {
            // The code itself is the config key. If the lookup returned null, reading _CN would
            // throw a NullReferenceException, which the general catch below turns into an empty
            // string.
            Dictionary _dictionary = Config.GetDictionary(_codeId);
            return _dictionary._CN;

        }
        catch (UnityException u)
        {
            LogManager.Log(u.ToString(), LogType.Exception);
            return string.Empty;
        }
        catch (Exception exce)
        {
            LogManager.Log(exce.ToString(), LogType.Exception);
            return string.Empty;
        }
    }
    #region 接口
    /// <summary>
    /// 网络错误的提示显示
    /// </summary>
    public static void ShowNetworkError(string tip, int errorCode)
    {
        // Only the closing parenthesis is appended, so the tip is expected to end with the opening
        // one. With tip "Error (" and looked-up text "X", the result is "Error (X)". If the lookup
        // fails, it becomes "Error ()".
        var builder = new StringBuilder(tip).Append(Instance.GetErrorInfo(errorCode, ErrorType.GameError)).Append(")");
        // Shows a single OK button with no callbacks, so dismissing the dialog runs nothing else.
        TipsManager.SetTips(TipsSystemType.ConfirmTips, "提示", builder.ToString(), ConfirmTipsType.Ok_Button, null, null);
    }
    #endregion
}
