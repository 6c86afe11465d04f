/*
 * kvllib.c - a stand-in, for this project's tests and runs under Mono, for the
 * vendor's key-loader library (kvllib.dll) and the key memory of the radio it
 * talks to. Written from the callers in Global (KVLAPI.cs, UniKVLAPI.cs,
 * KVLAPIController.cs); it is not the vendor's code.
 *
 * Settings (read with getenv at each use, so a test can change them at run time):
 *   UNIRADIO_ATTACHED   "1"; "0" = no radio attached (shared with the UniRadio stand-in)
 *   KVL_KEY_CAPACITY    "64", how many keys the radio's memory holds
 *
 * No radio attached: Kvl_SendRequest returns -16 (UniErr_SendFail) and no callback
 * follows. RemoveAllKeyDatafromRadio.startTask reports a negative return as that
 * error at once, ProgramController counts a negative request id as a failed batch,
 * and KVLAPIController sees no pending auto request. (A callback with -16 could race
 * the caller storing its request id, and a NULL multi-key reply reads as count 0.)
 *
 * The key memory lives only in this process. Keys are identified by (KeysetID, SLN).
 *
 * Build: gcc -shared -fPIC -O2 -o libkvllib.so kvllib.c -lpthread
 */
#define _POSIX_C_SOURCE 200809L
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* UniKVLMessageType, UniKVLErrorCode and rekey ack status values (UniKVLAPI.cs). */
enum { T_ZEROIZE = 1, T_KEYSET_LIST = 2, T_TAGGING_INFO = 3, T_CHANGE_KEYSET = 4,
       T_KEY_LIST = 16, T_LOAD_KEY = 17, T_DELETE_KEY = 18, T_LOAD_MULTI = 19, T_DELETE_MULTI = 20 };
enum { ERR_OK = 0, ERR_OTHER = -1, ERR_INVALID_PARAM = -7, ERR_SEND_FAIL = -16 };
enum { ACK_DONE = 0, ACK_NOT_THERE = 2, ACK_OUT_OF_MEMORY = 5 };

#define KEK_KEYSET 0xFF      /* KVLAPIController.KEKKeysetID */
#define MAX_KEYS 4096        /* upper bound for KVL_KEY_CAPACITY */
#define REPLY_DELAY_MS 20    /* replies come a little after the call returns */

typedef struct { uint8_t KeysetID; uint16_t SLN; uint16_t KeyID; int32_t AlgorithmID;
                 char KeyName[32]; uint8_t Key[32]; } TKeyStruct;
typedef struct { uint8_t supersededKeysetID; uint8_t activatedKeysetID; } TChangeActivceKeysetCmdAndResp;
typedef struct { uint16_t startPosition; uint8_t len; } TListActivceKeyListCmd;
typedef struct { uint8_t count; TKeyStruct key[70]; } TListActivceKeyListResp;
typedef struct { uint8_t count; uint8_t keySetID[255]; } TListActivceKeySetListResp;
typedef struct { uint8_t keysetID; char datatime[18]; char keysetName[32]; } TListKsetTaggingInfo;
typedef struct { uint8_t count; TListKsetTaggingInfo keyset[255]; } TListKsetTaggingInfoResp;
typedef struct { uint8_t count; TKeyStruct key[12]; } TLoadMultiKeysCmd;
typedef struct { uint16_t SLN; uint16_t KeyID; uint8_t Status; } TRekeyAck;
typedef struct { uint8_t count; TRekeyAck rekeyAck[12]; } TLoadMultiKeysResp;

typedef char check_key_size[sizeof(TKeyStruct) == 76 ? 1 : -1];

typedef void (*RequestCb)(int reqId, int type, int errorCode, void *data);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static RequestCb cb_request;
static int next_req;
static TKeyStruct keys[MAX_KEYS];   /* the radio's key memory, in stored order */
static int nkeys;
static uint8_t active_keyset = 1;  /* active TEK key set */

static const char *env(const char *name, const char *def)
{
    const char *v = getenv(name);
    return v && *v ? v : def;
}

static int attached(void) { return strcmp(env("UNIRADIO_ATTACHED", "1"), "0") != 0; }

static int capacity(void)
{
    int n = atoi(env("KVL_KEY_CAPACITY", "64"));
    return n < 0 ? 0 : n > MAX_KEYS ? MAX_KEYS : n;
}

/* ---- key memory (caller holds lock) ---- */

static int find(uint8_t keyset, uint16_t sln)
{
    for (int i = 0; i < nkeys; i++)
        if (keys[i].KeysetID == keyset && keys[i].SLN == sln) return i;
    return -1;
}

/* Stores k into its key set, replacing the key with the same KeysetID+SLN. */
static int store(const TKeyStruct *k)
{
    int i = find(k->KeysetID, k->SLN);
    if (i < 0 && nkeys >= capacity()) return ACK_OUT_OF_MEMORY;
    keys[i < 0 ? nkeys++ : i] = *k;
    return ACK_DONE;
}

static int erase(const TKeyStruct *k)
{
    int i = find(k->KeysetID, k->SLN);
    if (i < 0) return ACK_NOT_THERE;
    memmove(&keys[i], &keys[i + 1], (size_t)(nkeys - i - 1) * sizeof keys[0]);
    nkeys--;
    return ACK_DONE;
}

/* TEK key sets: the active one first, then the others present (never KEK_KEYSET). */
static int keysets(uint8_t *ids)
{
    int n = 0;
    ids[n++] = active_keyset;
    for (int i = 0; i < nkeys; i++) {
        int seen = keys[i].KeysetID == KEK_KEYSET;
        for (int j = 0; j < n && !seen; j++) seen = ids[j] == keys[i].KeysetID;
        if (!seen && n < 255) ids[n++] = keys[i].KeysetID;
    }
    return n;
}

/* ---- requests (caller holds lock); each returns its reply buffer ---- */

static void *list_keysets(void)
{
    TListActivceKeySetListResp *r = calloc(1, sizeof *r);
    if (r) r->count = (uint8_t)keysets(r->keySetID);
    return r;
}

static void *tagging_info(void)
{
    uint8_t ids[255];
    TListKsetTaggingInfoResp *r = calloc(1, sizeof *r);
    if (!r) return NULL;
    r->count = (uint8_t)keysets(ids);
    for (int i = 0; i < r->count; i++) {
        r->keyset[i].keysetID = ids[i];
        snprintf(r->keyset[i].datatime, sizeof r->keyset[i].datatime, "2026-01-01 00:00");
        snprintf(r->keyset[i].keysetName, sizeof r->keyset[i].keysetName, "KeySet %u", ids[i]);
    }
    return r;
}

static void *change_keyset(const TChangeActivceKeysetCmdAndResp *cmd, int *err)
{
    TChangeActivceKeysetCmdAndResp *r;
    if (cmd->activatedKeysetID == 0 || cmd->activatedKeysetID == KEK_KEYSET) {
        *err = ERR_INVALID_PARAM;
        return NULL;
    }
    active_keyset = cmd->activatedKeysetID;
    if ((r = malloc(sizeof *r))) *r = *cmd;
    return r;
}

static void *list_keys(const TListActivceKeyListCmd *cmd)
{
    TListActivceKeyListResp *r = calloc(1, sizeof *r);
    if (!r) return NULL;
    for (int i = cmd->startPosition; i < nkeys && r->count < cmd->len && r->count < 70; i++)
        r->key[r->count++] = keys[i];
    return r;
}

static void *multi_keys(const TLoadMultiKeysCmd *cmd, int load)
{
    TLoadMultiKeysResp *r = calloc(1, sizeof *r);
    if (!r) return NULL;
    for (int i = 0; i < cmd->count; i++) {
        r->rekeyAck[i].SLN = cmd->key[i].SLN;
        r->rekeyAck[i].KeyID = cmd->key[i].KeyID;
        r->rekeyAck[i].Status = (uint8_t)(load ? store(&cmd->key[i]) : erase(&cmd->key[i]));
    }
    r->count = cmd->count;
    return r;
}

/* ---- replies, each delivered from its own detached thread ---- */

typedef struct { int req, type, err; void *data; } Job;

static void *deliver(void *arg)
{
    Job *j = arg;
    struct timespec t = { 0, REPLY_DELAY_MS * 1000000L };
    nanosleep(&t, NULL);
    pthread_mutex_lock(&lock);
    RequestCb cb = cb_request;
    pthread_mutex_unlock(&lock);
    if (cb) cb(j->req, j->type, j->err, j->data);
    free(j->data);   /* the reply lives until the callback has returned */
    free(j);
    return NULL;
}

/* ---- exported API (cdecl) ---- */

const char *Kvl_GetVersion(void) { return "kvllib stand-in 1.0 (not the vendor library)"; }

/* Any ip/port reaches the one radio; nothing to set up. */
int Kvl_Init(const char *ip, unsigned int port)
{
    (void)ip;
    (void)port;
    return ERR_OK;
}

void Kvl_SetCallback_SendRequest(RequestCb cb)
{
    pthread_mutex_lock(&lock);
    cb_request = cb;
    pthread_mutex_unlock(&lock);
}

/* Applies the request to the key memory now (in call order); the reply follows. */
int Kvl_SendRequest(int type, void *data)
{
    int err = ERR_OK, req;
    void *reply = NULL;
    Job *j;
    pthread_t t;
    if (!attached()) return ERR_SEND_FAIL;
    if (type != T_ZEROIZE && type != T_KEYSET_LIST && type != T_TAGGING_INFO && !data)
        return ERR_INVALID_PARAM;
    if ((type == T_LOAD_MULTI || type == T_DELETE_MULTI) && ((TLoadMultiKeysCmd *)data)->count > 12)
        return ERR_INVALID_PARAM;
    pthread_mutex_lock(&lock);
    switch (type) {
    case T_ZEROIZE: nkeys = 0; break;
    case T_KEYSET_LIST: reply = list_keysets(); break;
    case T_TAGGING_INFO: reply = tagging_info(); break;
    case T_CHANGE_KEYSET: reply = change_keyset(data, &err); break;
    case T_KEY_LIST: reply = list_keys(data); break;
    case T_LOAD_KEY: err = store(data) == ACK_DONE ? ERR_OK : ERR_OTHER; break;
    case T_DELETE_KEY: err = erase(data) == ACK_DONE ? ERR_OK : ERR_OTHER; break;
    case T_LOAD_MULTI: reply = multi_keys(data, 1); break;
    case T_DELETE_MULTI: reply = multi_keys(data, 0); break;
    default: pthread_mutex_unlock(&lock); return ERR_INVALID_PARAM;
    }
    req = ++next_req;
    pthread_mutex_unlock(&lock);
    if (!reply && err == ERR_OK && type != T_ZEROIZE && type != T_LOAD_KEY && type != T_DELETE_KEY)
        err = ERR_OTHER;   /* out of memory for the reply */
    if (!(j = malloc(sizeof *j))) {
        free(reply);
        return ERR_OTHER;
    }
    *j = (Job){ req, type, err, reply };
    if (pthread_create(&t, NULL, deliver, j) != 0) {
        free(reply);
        free(j);
        return ERR_OTHER;
    }
    pthread_detach(t);
    return req;
}
