/*
 * Declares two enums for secure-password notices: SafetyNoticeType lists notice kinds, and
 * UmengSecureNotify lists the kinds of page sent.
 */
using UnityEngine;

public enum SafetyNoticeType		//安全密码相关通告类型
{
    NotifyType_None = 0,
    NotifyType_Replay,
    NotifyType_SetEmail,
    NotifyType_SetQuestion,
    NotifyType_ChangeSecurePhoneApplay,
    NotifyType_ChangeSecurePhone,
    NotifyType_ChangeEmail,
    NotifyType_ChangeQuetion,
    NotifyType_ChangePassword,
    NotifyType_AutoUnlockGame,
    NotifyType_Offline,
    NotifyType_Bind,
    NotifyType_UBind,
    NotifyType_lockGame,
    NotifyType_lockLogin,
    NotifyType_UnlockGame,
    NotifyType_UnlockLogin,
    NotifyType_UnbindFromWeb,	//web解绑
    /// <summary>
    /// NotifyType_Max is 18, which equals the number of members declared before it.
    /// </summary>
    NotifyType_Max,
};

/// <summary>
/// KickBox takes 1 here, so the values do not line up with SafetyNoticeType: Replay is 2 here but 1
/// there.
/// </summary>
enum UmengSecureNotify				//发送页面类型
{
    UmengSecureNotify_ERROR = 0,
    UmengSecureNotify_KickBox,
    UmengSecureNotify_Replay,
    UmengSecureNotify_SetEmail,
    UmengSecureNotify_SetQuestion,
    UmengSecureNotify_ChangeSecurePhoneApplay,
    UmengSecureNotify_ChangeSecurePhone,
    UmengSecureNotify_ChangeEmail,
    UmengSecureNotify_ChangeQuestion,
    UmengSecureNotify_ChangePassword,
    UmengSecureNotify_AutoUnlockGame,
    UmengSecureNotify_UnbindFromWeb,
};
