/*
 * Turns server return codes from lock and unlock requests into localized messages, looked up by
 * numeric id in the shared string config. Game-lock results use the typed reply enums, and
 * logon-lock results use raw int zone error codes. Any code not handled is logged as an error and
 * shown as the generic string 10013 with the code appended.
 */
using NetMsg;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene.SecretTool
{
	class SecretToolErrorCodeTranslate
	{
		/// <summary>
		/// Handles LockOk, LockedAlready, LockFail, frequently and NoExist; every other value falls
		/// out of the switch to the logged fallback.
		/// </summary>
		public static string TranslateLockGameErrorCode(MsgLockGameS2C.ReturnCode nErrorCode)
		{
			switch (nErrorCode)
			{
				case MsgLockGameS2C.ReturnCode.LockOk:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10141);

				case MsgLockGameS2C.ReturnCode.LockedAlready:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10142);

				case MsgLockGameS2C.ReturnCode.LockFail:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10143);

				case MsgLockGameS2C.ReturnCode.frequently:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10144);

				case MsgLockGameS2C.ReturnCode.NoExist:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10145);
			}
			LogModule.Error("TranslateLockGameErrorCode:{0}", nErrorCode);
			// Concatenating the enum directly appends its name when the value is defined and its
			// number otherwise.
			return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + nErrorCode;
		}

		/// <summary>
		/// The unlock-reply codes map to 10151–10153, but unverify reuses string 10139.
		/// </summary>
		public static string TranslateUnLockGameErrorCode(MsgUnlockGameS2C.ReturnCode nErrorCode)
		{
			switch (nErrorCode)
			{
				case MsgUnlockGameS2C.ReturnCode.unlockOk:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10151);

				case MsgUnlockGameS2C.ReturnCode.NoLocked:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10152);

				case MsgUnlockGameS2C.ReturnCode.unlockFail:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10153);

				case MsgUnlockGameS2C.ReturnCode.unverify:
					return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10139);

			}
			LogModule.Error("TranslateUnLockGameErrorCode:{0}", nErrorCode);
			// Unlike the lock variant, this casts to int, so the appended text is always the
			// number, for example 10013's text followed by "5".
			return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + (int)nErrorCode;
		}

		/// <summary>
		/// Compares the raw int against MSG_ZONE_ERROR values cast to int, so it accepts codes the
		/// enum does not define.
		/// </summary>
		public static string TranslateLockLogonLockErrorcode(int errCode)
		{
			switch (errCode)
			{
				case (int)MSG_ZONE_ERROR.ERR_ACC_ALREADYLOCKED:
					{
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10206);
					}
				case (int)MSG_ZONE_ERROR.ERR_ACC_LOCK_FAIL:
					{
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10202);
					}
				case (int)MSG_ZONE_ERROR.ERR_ACC_NOT_BINDED:
					{
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10207);
					}
				default:
					{
						LogModule.Error("TranslateLockLogonLockErrorcode:{0}", errCode);
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + errCode;
					}
			}
		}

		/// <summary>
		/// Handles only ALREADYLOCKED and LOCK_FAIL, sharing strings 10206 and 10202 with the lock
		/// translator. ERR_ACC_NOT_BINDED goes to the default branch here.
		/// </summary>
		public static string TranslateUnLockLogonLockErrorcode(int errCode)
		{
			switch (errCode)
			{
				case (int)MSG_ZONE_ERROR.ERR_ACC_ALREADYLOCKED:
					{
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10206);	// 帐号已经加锁
					}
				case (int)MSG_ZONE_ERROR.ERR_ACC_LOCK_FAIL:
					{
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10202);	// 请稍后重试
					}
				default:
					{
						LogModule.Error("TranslateLockLogonLockErrorcode:{0}", errCode);
						return Singleton<GameContents>.Instance.strDefConfig.GetStrById(10013) + errCode;
					}
			}
		}
	}
}
