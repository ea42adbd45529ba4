/*
 * Receives security-server notifications and stores them in the app's safety notice data. After
 * RegisterHandler binds the message id, each batch is added entry by entry without refreshing the
 * UI. The list is then sorted once and its pending jump action is flushed.
 */
using UnityEngine;


namespace AppLogic
{
    public class MsgSecureNotifyHandler
    {
        /// <summary>
        /// Values are implicit after NotifyType_Replay = 1, so SetEmail is 2 and UnbindFromWeb is
        /// 17. Inserting or reordering members shifts every later number.
        /// </summary>
        public enum NotifyType
        {
            NotifyType_Replay = 1,
            NotifyType_SetEmail,        // 设置密保邮箱 
            NotifyType_SetQuestion,     // 设置密保问题
            NotifyType_ChangeSecurePhoneApplay,     // 申请修改钱包绑定手机
            NotifyType_ChangeSecurePhone,           // 修改钱包绑定手机
            NotifyType_ChangeEmail,                 // 修改钱包绑定邮箱
            NotifyType_ChangeQuetion,               // 修改密保问题
            NotifyType_ChangePassword,              // 修改游戏密码
            NotifyType_AutoUnlockGame,              // 自动解锁游戏
            NotifyType_Offline,                     // 下线通知 
            NotifyType_Bind,                        // 安全中心绑定成功(原来钱包) 
            NotifyType_UBind,                       // 取消绑定成功(原来钱包〉 
            NotifyType_lockGame,                    // 锁定游戏账号成功 
            NotifyType_lockLogin,                   // 锁定登录成功 
            NotifyType_UnlockGame,                  // 解锁游戏账号成功 
            NotifyType_UnlockLogin,                 // 解锁登录帐号成功 
            NotifyType_UnbindFromWeb,               // 通通令牌解绑成功
        }

        public static void RegisterHandler()
        {
            // 安全服通知
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgSecureNotifyS2C>((int)Network.MessageId._MsgSecureNotifyS2C,
                                                                                          HandleStructMsg);
        }

        static void HandleStructMsg(NetMsg.MsgSecureNotifyS2C msg)
        {
            // Passing false defers the UI refresh, so a batch of N entries costs one sort and one
            // flush instead of N refreshes.
            for (int i = 0; i < msg.info.Count; i++)
            {
                // 插入数据，并且不刷新界面
                Singleton<AppManager>.Instance.safetyNoticeData.AddData(msg.info[i], false);
            }
            // 排序所有数据
            Singleton<AppManager>.Instance.safetyNoticeData.SortData();
            Singleton<AppManager>.Instance.safetyNoticeData.FlushJumpAction();
        }
    }
}
