/* Stand-in for the app's native core (the C++ library that LogicCppInterface.cs, PlatFormFunc.cs
   and GuiQRCodeLoginDlg.Decode bind with DllImport("__Internal")). It does not talk to servers:
   it logs what C# sends, hands C# the packets and info replies queued through the Stub_* calls,
   runs keyed stream-cipher encryptors and keeps per-network send buffers. All state sits behind
   one pthread mutex. Built with gcc into lib__Internal.so next to the assemblies. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include "core.h"

#define MAX_ENCRYPTORS 64
#define MAX_NETS 16
#define NO_NET (-1)          /* net index of log records that did not come from HandleNetMsg */
#define MAX_PACKET_BODY 32763 /* total length (body + 4) must fit the int16 header */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- growable byte buffer with a "size-first" handshake ---- */

typedef struct {
    unsigned char* data;
    int len, cap;
    int reported; /* size last returned by the size call; the copy call takes at most that */
} Buf;

static unsigned char* buf_reserve(Buf* b, int n) /* room for n more bytes at the end */
{
    if (b->len + n > b->cap) {
        int cap = b->cap ? b->cap : 256;
        while (cap < b->len + n) cap *= 2;
        unsigned char* p = realloc(b->data, cap);
        if (!p) return NULL;
        b->data = p;
        b->cap = cap;
    }
    b->len += n;
    return b->data + b->len - n;
}

static void buf_append(Buf* b, const unsigned char* src, int n)
{
    unsigned char* p = n > 0 ? buf_reserve(b, n) : NULL;
    if (p) memcpy(p, src, n);
}

static void buf_prepend(Buf* b, const unsigned char* src, int n)
{
    int old = b->len;
    if (n <= 0 || !buf_reserve(b, n)) return;
    memmove(b->data + n, b->data, old);
    memcpy(b->data, src, n);
}

/* Appends one packet: int16 LE total length (body + 4), int16 LE type, body. */
static void buf_packet(Buf* b, short type, const unsigned char* body, int n)
{
    if (n < 0 || n > MAX_PACKET_BODY || (n > 0 && !body)) return;
    unsigned char* p = buf_reserve(b, n + 4);
    if (!p) return;
    unsigned short total = (unsigned short)(n + 4), t = (unsigned short)type;
    p[0] = total & 0xff; p[1] = total >> 8;
    p[2] = t & 0xff;     p[3] = t >> 8;
    if (n > 0) memcpy(p + 4, body, n);
}

static int buf_size(Buf* b)
{
    b->reported = b->len;
    return b->len;
}

/* Copies the bytes the last size call reported (never more: the caller sized out from it) and
   keeps whatever was appended since. */
static void buf_take(Buf* b, unsigned char* out)
{
    int n = b->reported < b->len ? b->reported : b->len;
    b->reported = 0;
    if (!out || n <= 0) return;
    memcpy(out, b->data, n);
    memmove(b->data, b->data + n, b->len - n);
    b->len -= n;
}

/* ---- record queues: the call log (what C# sent, oldest first) and the info replies ---- */

typedef struct Rec {
    struct Rec* next;
    char name[32];
    int net;
    short type;
    int len;
    unsigned char bytes[];
} Rec;

typedef struct { Rec *head, *tail; } Queue;

static Queue calls, replies;

/* A record of len bytes, copied from bytes when given (else left for the caller to fill). */
static Rec* rec_new(const char* name, int net, short type, const unsigned char* bytes, int len)
{
    if (len < 0) len = 0;
    Rec* r = malloc(sizeof *r + len);
    if (!r) return NULL;
    memset(r, 0, sizeof *r);
    strncpy(r->name, name, sizeof r->name - 1);
    r->net = net;
    r->type = type;
    r->len = len;
    if (bytes && len) memcpy(r->bytes, bytes, len);
    return r;
}

static void q_push(Queue* q, Rec* r) /* takes the lock */
{
    if (!r) return;
    pthread_mutex_lock(&lock);
    if (q->tail) q->tail->next = r; else q->head = r;
    q->tail = r;
    pthread_mutex_unlock(&lock);
}

static Rec* q_pop(Queue* q) /* call with the lock held */
{
    Rec* r = q->head;
    if (r && !(q->head = r->next)) q->tail = NULL;
    return r;
}

static void log_bytes(const char* name, int net, short type, const unsigned char* buf, int len)
{
    q_push(&calls, rec_new(name, net, type, buf, buf ? len : 0));
}

/* Logs one string, or two joined by '\n' when there is a second. */
static void log_text(const char* name, const char* first, int hasSecond, const char* second)
{
    int l1 = first ? (int)strlen(first) : 0, l2 = second ? (int)strlen(second) : 0;
    Rec* r = rec_new(name, NO_NET, 0, NULL, hasSecond ? l1 + 1 + l2 : l1);
    if (!r) return;
    if (l1) memcpy(r->bytes, first, l1);
    if (hasSecond) {
        r->bytes[l1] = '\n';
        if (l2) memcpy(r->bytes + l1 + 1, second, l2);
    }
    q_push(&calls, r);
}

int Stub_TakeCall(char* name, int nameCap, int* netIndex, short* msgType, unsigned char* buf, int bufCap)
{
    pthread_mutex_lock(&lock);
    Rec* c = q_pop(&calls);
    pthread_mutex_unlock(&lock);
    if (!c) return -1;
    if (name && nameCap > 0) {
        strncpy(name, c->name, nameCap - 1);
        name[nameCap - 1] = '\0';
    }
    if (netIndex) *netIndex = c->net;
    if (msgType) *msgType = c->type;
    if (buf && bufCap > 0) memcpy(buf, c->bytes, c->len < bufCap ? c->len : bufCap);
    int len = c->len;
    free(c);
    return len;
}

/* ---- app life cycle ---- */

void AppStart(void) { log_bytes("AppStart", NO_NET, 0, NULL, 0); }
void AppStart2(void) { log_bytes("AppStart2", NO_NET, 0, NULL, 0); }
void OnConnectToAppServer(void) { log_bytes("OnConnectToAppServer", NO_NET, 0, NULL, 0); }
void AppPause(void) { log_bytes("AppPause", NO_NET, 0, NULL, 0); }
void AppDestory(void) { log_bytes("AppDestory", NO_NET, 0, NULL, 0); }

void Update(float fDeltaTime) { (void)fDeltaTime; }

/* ---- requests from C#, packets to C# ---- */

static Buf toCs;

void SendReqToCpp(short sMsgType, unsigned char* buf, short sLen)
{
    log_bytes("SendReqToCpp", NO_NET, sMsgType, buf, sLen);
}

void Stub_QueueToCs(short msgType, const unsigned char* body, int len)
{
    pthread_mutex_lock(&lock);
    buf_packet(&toCs, msgType, body, len);
    pthread_mutex_unlock(&lock);
}

int GetReqBufSize(void)
{
    pthread_mutex_lock(&lock);
    int n = buf_size(&toCs);
    pthread_mutex_unlock(&lock);
    return n;
}

void GetReqFromCpp(unsigned char* buf)
{
    pthread_mutex_lock(&lock);
    buf_take(&toCs, buf);
    pthread_mutex_unlock(&lock);
}

/* ---- info requests (CppInfoGetter.SendCppReq) ---- */

static int replyAnnounced; /* GetInfoReq told C# the head reply's size; GetInfoReturn may pop it */

void Stub_QueueInfoReply(const unsigned char* buf, int len)
{
    if (len < 0 || len > 32767 || (len > 0 && !buf)) return; /* the size goes back as an Int16 */
    q_push(&replies, rec_new("reply", NO_NET, 0, buf, len));
}

short GetInfoReq(unsigned char* buf, short nLen)
{
    log_bytes("GetInfoReq", NO_NET, 0, buf, nLen);
    pthread_mutex_lock(&lock);
    replyAnnounced = replies.head != NULL;
    short n = replies.head ? (short)replies.head->len : 0;
    pthread_mutex_unlock(&lock);
    return n;
}

void GetInfoReturn(unsigned char* buf)
{
    pthread_mutex_lock(&lock);
    /* only a reply GetInfoReq announced: one queued after it said 0 waits for the next request */
    Rec* r = replyAnnounced ? q_pop(&replies) : NULL;
    replyAnnounced = 0;
    pthread_mutex_unlock(&lock);
    if (!r) return;
    if (buf && r->len) memcpy(buf, r->bytes, r->len);
    free(r);
}

/* ---- encryptors: splitmix64 keystream, counter mode, so the position is all the state ---- */

#define GAMMA 0x9E3779B97F4A7C15ULL

typedef struct {
    int used;
    unsigned int key1, key2;
    uint64_t seed, pos;
} Encryptor;

static Encryptor enc[MAX_ENCRYPTORS];

static uint64_t mix64(uint64_t z)
{
    z += GAMMA;
    z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9ULL;
    z = (z ^ (z >> 27)) * 0x94D049BB133111EBULL;
    return z ^ (z >> 31);
}

static void enc_seed(Encryptor* e, unsigned int code)
{
    e->seed = mix64((((uint64_t)e->key1 << 32) | e->key2) ^ mix64(0x436F6465ULL ^ code));
    e->pos = 0;
}

static Encryptor* enc_at(int i) /* call with the lock held */
{
    return (i >= 0 && i < MAX_ENCRYPTORS && enc[i].used) ? &enc[i] : NULL;
}

int GetEncryptorIndex(void)
{
    int found = -1;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_ENCRYPTORS && found < 0; i++)
        if (!enc[i].used) found = i;
    pthread_mutex_unlock(&lock);
    return found;
}

int CreateEncryptor(int idx, unsigned int key1, unsigned int key2)
{
    if (idx < 0 || idx >= MAX_ENCRYPTORS) return -1;
    pthread_mutex_lock(&lock);
    enc[idx].used = 1;
    enc[idx].key1 = key1;
    enc[idx].key2 = key2;
    enc_seed(&enc[idx], 0);
    pthread_mutex_unlock(&lock);
    return idx;
}

void ReleaseEncryptor(int idx)
{
    pthread_mutex_lock(&lock);
    Encryptor* e = enc_at(idx);
    if (e) memset(e, 0, sizeof *e);
    pthread_mutex_unlock(&lock);
}

void ChangeEncryptorCode(int idx, unsigned int dwCode)
{
    pthread_mutex_lock(&lock);
    Encryptor* e = enc_at(idx);
    if (e) enc_seed(e, dwCode);
    pthread_mutex_unlock(&lock);
}

/* XOR with the keystream from the slot's position on; encrypting and decrypting are the same. */
static void crypt(int idx, unsigned char* buf, int len)
{
    pthread_mutex_lock(&lock);
    Encryptor* e = enc_at(idx);
    if (e && buf) {
        uint64_t block = 0;
        for (int i = 0; i < len; i++, e->pos++) {
            if (i == 0 || (e->pos & 7) == 0) block = mix64(e->seed + (e->pos >> 3) * GAMMA);
            buf[i] ^= (unsigned char)(block >> ((e->pos & 7) * 8));
        }
    }
    pthread_mutex_unlock(&lock);
}

void Encrypt(int idx, unsigned char* buf, int nLen) { crypt(idx, buf, nLen); }
void Decrypt(int idx, unsigned char* buf, int nLen) { crypt(idx, buf, nLen); }

/* ---- network slots ---- */

typedef struct {
    int used, encrypt, needMd5, backupWhenUnconnected; /* flags kept as given; unused here */
    Buf send, conn, backup;
} Net;

static Net nets[MAX_NETS];

static Net* net_at(int i) /* call with the lock held */
{
    return (i >= 0 && i < MAX_NETS && nets[i].used) ? &nets[i] : NULL;
}

int CreateNetWork(int bIsEncrypt, int bNeedMd5, int bBackupWhenUnConnect)
{
    int found = -1;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_NETS && found < 0; i++) {
        if (nets[i].used) continue;
        memset(&nets[i], 0, sizeof nets[i]);
        nets[i].used = 1;
        nets[i].encrypt = bIsEncrypt != 0;
        nets[i].needMd5 = bNeedMd5 != 0;
        nets[i].backupWhenUnconnected = bBackupWhenUnConnect != 0;
        found = i;
    }
    pthread_mutex_unlock(&lock);
    return found;
}

/* Size-first pair on a slot's buffer; which: 0 the send buffer, 1 the connect-message buffer. */
static int net_size(int i, int which)
{
    int n = 0;
    pthread_mutex_lock(&lock);
    Net* s = net_at(i);
    if (s) n = buf_size(which ? &s->conn : &s->send);
    pthread_mutex_unlock(&lock);
    return n;
}

static void net_take(int i, int which, unsigned char* out)
{
    pthread_mutex_lock(&lock);
    Net* s = net_at(i);
    if (s) buf_take(which ? &s->conn : &s->send, out);
    pthread_mutex_unlock(&lock);
}

int GetSendNetMsgSize(int i) { return net_size(i, 0); }
void GetSendNetBuf(int i, unsigned char* buf) { net_take(i, 0, buf); }
int GetSendNetMsgSize_ConnMsg(int i) { return net_size(i, 1); }
void GetSendNetBuf_ConnMsg(int i, unsigned char* buf) { net_take(i, 1, buf); }

void SendArrayData(int i, short sMsgType, unsigned char* arrData, short sDataSize)
{
    pthread_mutex_lock(&lock);
    Net* s = net_at(i);
    if (s) buf_packet(&s->send, sMsgType, arrData, sDataSize);
    pthread_mutex_unlock(&lock);
}

void BackupNetMsg(int i)
{
    pthread_mutex_lock(&lock);
    Net* s = net_at(i);
    if (s) {
        buf_append(&s->backup, s->send.data, s->send.len);
        s->send.len = 0;
    }
    pthread_mutex_unlock(&lock);
}

void SendBackupNetMsg(int i)
{
    pthread_mutex_lock(&lock);
    Net* s = net_at(i);
    if (s) {
        buf_prepend(&s->send, s->backup.data, s->backup.len);
        s->backup.len = 0;
    }
    pthread_mutex_unlock(&lock);
}

void ClearBackupNetMsg(int i)
{
    pthread_mutex_lock(&lock);
    Net* s = net_at(i);
    if (s) s->backup.len = 0;
    pthread_mutex_unlock(&lock);
}

/* The stand-in takes every message: HandleNetMsg logs it. */
int HadRegNetMsgHandler(int i, short sMsgType) { (void)i; (void)sMsgType; return 1; }

void HandleNetMsg(int i, short sMsgType, unsigned char* buf, short nLen)
{
    log_bytes("HandleNetMsg", i, sMsgType, buf, nLen);
}

/* ---- PlatFormFunc ---- */

int _OpenSystemSetDlg(void) /* no system settings here: logged, returns false */
{
    log_bytes("_OpenSystemSetDlg", NO_NET, 0, NULL, 0);
    return 0;
}

void _MessageBox(const char* title, const char* content) { log_text("_MessageBox", title, 1, content); }
void _installApk(const char* strApkName) { log_text("_installApk", strApkName, 0, NULL); }
void _CopytoClipboard(const char* content) { log_text("_CopytoClipboard", content, 0, NULL); }

/* ---- QR code decoding: handed to the decoder the player registers ---- */

static StubDecoder decoder;

void Stub_SetDecoder(StubDecoder fn)
{
    pthread_mutex_lock(&lock);
    decoder = fn;
    pthread_mutex_unlock(&lock);
}

int Decode(int nWidth, int nHeight, unsigned char* imgData, int nLen, unsigned char* resultBuf)
{
    pthread_mutex_lock(&lock);
    StubDecoder fn = decoder;
    pthread_mutex_unlock(&lock);
    /* called outside the lock: a decoder may take long or call back into the stand-in */
    return fn ? fn(nWidth, nHeight, imgData, nLen, resultBuf) : 0;
}
