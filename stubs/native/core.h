/* Stand-in for the app's native core: the exports that LogicCppInterface.cs, PlatFormFunc.cs and
   GuiQRCodeLoginDlg.Decode bind with DllImport("__Internal"), plus the Stub_* calls through which
   the player and tests reach the stand-in's queues. C# bool is a 4-byte int here. */
#ifndef NATIVE_CORE_STUB_H
#define NATIVE_CORE_STUB_H

/* LogicCppInterface: app life cycle (logged, except Update, called every frame). */
void AppStart(void);
void AppStart2(void);
void OnConnectToAppServer(void);
void Update(float fDeltaTime);
void AppPause(void);
void AppDestory(void);

/* Requests from C# (logged) and packets for C# (size first, then copy). */
void SendReqToCpp(short sMsgType, unsigned char* buf, short sLen);
int GetReqBufSize(void);
void GetReqFromCpp(unsigned char* buf);

/* Info requests: GetInfoReq logs the request and returns the size of the next queued reply. */
short GetInfoReq(unsigned char* buf, short nLen);
void GetInfoReturn(unsigned char* buf);

/* Encryptors: keyed reversible stream cipher, 64 slots. */
int CreateEncryptor(int nEncryptorIndex, unsigned int key1, unsigned int key2);
int GetEncryptorIndex(void);
void ReleaseEncryptor(int nEncryptorIndex);
void Encrypt(int nEncryptorIndex, unsigned char* buf, int nLen);
void Decrypt(int nEncryptorIndex, unsigned char* buf, int nLen);
void ChangeEncryptorCode(int nEncryptorIndex, unsigned int dwCode);

/* Network slots: 16 slots, each with a send, a connect-message and a backup buffer. */
int CreateNetWork(int bIsEncrypt, int bNeedMd5, int bBackupWhenUnConnect);
int GetSendNetMsgSize(int nNetIndex);
void GetSendNetBuf(int nNetIndex, unsigned char* buf);
int GetSendNetMsgSize_ConnMsg(int nNetIndex);
void GetSendNetBuf_ConnMsg(int nNetIndex, unsigned char* buf);
int HadRegNetMsgHandler(int nNetIndex, short sMsgType);
void HandleNetMsg(int nNetIndex, short sMsgType, unsigned char* buf, short nLen);
void BackupNetMsg(int nNetIndex);
void SendBackupNetMsg(int nNetIndex);
void ClearBackupNetMsg(int nNetIndex);
void SendArrayData(int nNetIndex, short sMsgType, unsigned char* arrData, short sDataSize);

/* PlatFormFunc (logged with their string arguments). */
int _OpenSystemSetDlg(void);
void _MessageBox(const char* title, const char* content);
void _installApk(const char* strApkName);
void _CopytoClipboard(const char* content);

/* GuiQRCodeLoginDlg: hands the image to the decoder registered with Stub_SetDecoder. */
typedef int (*StubDecoder)(int w, int h, const unsigned char* img, int len, unsigned char* result);
int Decode(int nWidth, int nHeight, unsigned char* imgData, int nLen, unsigned char* resultBuf);

/* Extra exports for the player and tests. */
int Stub_TakeCall(char* name, int nameCap, int* netIndex, short* msgType, unsigned char* buf, int bufCap);
void Stub_QueueToCs(short msgType, const unsigned char* body, int len);
void Stub_QueueInfoReply(const unsigned char* buf, int len);
void Stub_SetDecoder(StubDecoder fn);

#endif
