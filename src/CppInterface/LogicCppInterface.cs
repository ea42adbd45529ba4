/*
 * Declares the managed entry points into natively linked code: "__Internal" binds to symbols in
 * the same executable, as used on iOS and WebGL builds. The calls cover app lifecycle, a request
 * buffer exchange, encryptors addressed by an Int32 index, and network instances addressed by the
 * index CreateNetWork returns. No logic runs in C#; every method goes straight to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace CppInterface
{
     class LogicCppInterface
    {
            [DllImport("__Internal")]
            public static extern void AppStart();

			[DllImport("__Internal")]
			public static extern void AppStart2();

            [DllImport("__Internal")]
            public static extern void OnConnectToAppServer();

            [DllImport("__Internal")]
            public static extern void Update(float fDeltaTime);

            [DllImport("__Internal")]
            public static extern void AppPause();

            [DllImport("__Internal")]
            public static extern void AppDestory();

            /// <summary>
            /// The length is Int16, so one request can carry at most 32767 bytes, and sLen rather
            /// than buf.Length tells native code how much to read.
            /// </summary>
            [DllImport("__Internal")]
            public static extern void SendReqToCpp(Int16 sMsgType, byte[] buf, Int16 sLen);

            [DllImport("__Internal")]
            public static extern Int32 GetReqBufSize();

            /// <summary>
            /// No length is passed, so the array must be large enough for whatever native code
            /// writes; GetReqBufSize supplies an Int32 size to allocate it by.
            /// </summary>
            [DllImport("__Internal")]
            public static extern void GetReqFromCpp(byte[] buf);

			[DllImport("__Internal")]
			public static extern Int32 CreateEncryptor(Int32 nEncryptorIndex, UInt32 key1, UInt32 key2);

			[DllImport("__Internal")]
			public static extern Int32 GetEncryptorIndex();

			[DllImport("__Internal")]
			public static extern void ReleaseEncryptor(Int32 nEncryptorIndex);

			[DllImport("__Internal")]
			public static extern void Encrypt(Int32 nEncryptorIndex, byte[] buf, Int32 nLen);

			[DllImport("__Internal")]
			public static extern void Decrypt(Int32 nEncryptorIndex, byte[] buf, Int32 nLen);

			[DllImport("__Internal")]
			public static extern void ChangeEncryptorCode(Int32 nEncryptorIndex, UInt32 dwCode);

		[DllImport("__Internal")]
		public static extern Int16 GetInfoReq(byte[] buf, Int16 nLen);

		[DllImport("__Internal")]
		public static extern void GetInfoReturn(byte[] buf);

            /// <summary>
            /// The returned Int32 is the nNetIndex the later network calls take. Each bool here and
            /// the bool returned by HadRegNetMsgHandler use default 4-byte BOOL marshalling, so
            /// native signatures must match that width.
            /// </summary>
            [DllImport("__Internal")]
			public static extern Int32 CreateNetWork(bool bIsEncrypt, bool bNeedMd5, bool bBackupWhenUnConnect);

			[DllImport("__Internal")]
			public static extern Int32 GetSendNetMsgSize(Int32 nNetIndex);


			/// <summary>
			/// Like GetReqFromCpp, this takes no length, so the array is sized from
			/// GetSendNetMsgSize with the same nNetIndex.
			/// </summary>
			[DllImport("__Internal")]
			public static extern void GetSendNetBuf(Int32 nNetIndex, byte[] buf);

			[DllImport("__Internal")]
			public static extern Int32 GetSendNetMsgSize_ConnMsg(Int32 nNetIndex);

			/// <summary>
			/// Sized from GetSendNetMsgSize_ConnMsg, not GetSendNetMsgSize.
			/// </summary>
			[DllImport("__Internal")]
			public static extern void GetSendNetBuf_ConnMsg(Int32 nNetIndex, byte[] buf);

			[DllImport("__Internal")]
			public static extern bool HadRegNetMsgHandler(Int32 nNetIndex, Int16 sMsgType);

			/// <summary>
			/// The Int16 nLen limits one handled message to 32767 bytes.
			/// </summary>
			[DllImport("__Internal")]
			public static extern void HandleNetMsg(Int32 nNetIndex, Int16 sMsgType, byte[] buf, Int16 nLen);

            [DllImport("__Internal")]
            public static extern void BackupNetMsg(Int32 nNetIndex);

            [DllImport("__Internal")]
            public static extern void SendBackupNetMsg(Int32 nNetIndex);

            [DllImport("__Internal")]
            public static extern void ClearBackupNetMsg(Int32 nNetIndex);

            [DllImport("__Internal")]
            public static extern void SendArrayData(Int32 nNetIndex, Int16 sMsgType, byte[] arrData, Int16 sDataSize);

      }
}
