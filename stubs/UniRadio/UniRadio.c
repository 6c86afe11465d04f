/*
 * UniRadio.c - a stand-in, for this project's tests and runs under Mono, for the
 * vendor's radio library (UniRadio.dll) and the one radio attached over USB.
 * Written from the callers in Global (FenleRoController.cs, UniCommandAndStatusTypes.cs,
 * UniDataAndErrorTypes.cs); it is not the vendor's code.
 *
 * Settings of the stand-in radio (read with getenv at each use, so a test can
 * change them while the program runs):
 *   UNIRADIO_ATTACHED     "1"; "0" = no radio attached: Connect fails, and a
 *                         connected radio drops (connect callback None)
 *   UNIRADIO_MODEL_NO     "U3A11AB-0123456789ABC" (accepted by isSupportKVL)
 *   UNIRADIO_MSN          "MSN0000001"
 *   UNIRADIO_SW_VERSION   "1.0.0"
 *   UNIRADIO_DSP_VERSION  "0.02D"
 *   UNIRADIO_FILES_DIR    "/tmp/uniradio/files", the radio's file area
 *   UNIRADIO_CODEPLUG     "$UNIRADIO_FILES_DIR/codeplug.bin", code-plug image
 *
 * Build: gcc -shared -fPIC -O2 -o libUniRadio.so UniRadio.c -lpthread
 */
#define _POSIX_C_SOURCE 200809L
#include <dirent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

/* Values from UniCommandAndStatusTypes.cs / UniDataAndErrorTypes.cs used here. */
enum { DT_OTA_KEY = 39, DT_RADIO_BASEINFO = 100, DT_GET_FILE = 198, DT_GET_DIR = 199,
       DT_LOCAL_BASEINFO = 500, DT_CODEPLUG = 510 };
enum { CMD_SEND_ONE_FILE = 298 };
enum { ERR_OK = 0, ERR_OTHER = -1, ERR_NO_CONNECTION = -2, ERR_INVALID_PARAM = -7,
       ERR_NOT_SUPPORTED = -20 };
enum { ST_NONE = 0, ST_CONNECTING = 1, ST_CONNECTED = 2 };

#define REPLY_DELAY_MS 20   /* replies come a little after the call returns */
#define WATCH_MS 200        /* how often a connected link checks UNIRADIO_ATTACHED */
#define PATH_LEN 4096

typedef struct { char modelNo[64]; char msn[32]; char swVersion[32]; char dspVersion[32]; } UniRadioBaseInfo;
typedef struct { uint8_t KeysetID; uint16_t SLN; uint16_t KeyID; int32_t AlgorithmID;
                 char KeyName[32]; uint8_t Key[32]; } TKeyStruct;
typedef struct { char data[2048]; } UniString;
typedef struct { uint32_t addr; uint16_t readLen; } UniReadCodePlugValue;
typedef struct { int32_t contactId; int32_t channelId; } UniSendOption;

typedef char check_key_size[sizeof(TKeyStruct) == 76 ? 1 : -1];

typedef void (*ConnectCb)(int clientId, int status);
typedef void (*LocalInfoCb)(int clientId, int reqId, int dataType, int errorCode, void *data);
typedef void (*ResultCb)(int clientId, int reqId, int errorCode);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static ConnectCb cb_connect;
static LocalInfoCb cb_local;
static ResultCb cb_send, cb_control;
static int client_id, next_client, status = ST_NONE, next_req;   /* one radio, one link */
static char recv_dir[PATH_LEN] = "/tmp/uniradio/recv/";

/* ---- helpers ---- */

static const char *env(const char *name, const char *def)
{
    const char *v = getenv(name);
    return v && *v ? v : def;
}

static int attached(void) { return strcmp(env("UNIRADIO_ATTACHED", "1"), "0") != 0; }
static const char *files_dir(void) { return env("UNIRADIO_FILES_DIR", "/tmp/uniradio/files"); }

static void sleep_ms(int ms)
{
    struct timespec t = { ms / 1000, (ms % 1000) * 1000000L };
    nanosleep(&t, NULL);
}

/* Creates every folder on the way to dir (like mkdir -p). */
static void mkdirs(const char *dir)
{
    char p[PATH_LEN];
    snprintf(p, sizeof p, "%s", dir);
    for (char *s = p + 1; *s; s++)
        if (*s == '/') { *s = 0; mkdir(p, 0755); *s = '/'; }
    mkdir(p, 0755);
}

static const char *base_name(const char *p)
{
    const char *b = p;
    for (; *p; p++)
        if (*p == '/' || *p == '\\') b = p + 1;
    return b;
}

/* Maps a path on the radio to a host path in the file area; -1 if it climbs out. */
static int area_path(char *out, size_t n, const char *radio_path)
{
    while (*radio_path == '/' || *radio_path == '\\') radio_path++;
    if (strstr(radio_path, "..")) return -1;
    return snprintf(out, n, "%s/%s", files_dir(), radio_path) < (int)n ? 0 : -1;
}

static int copy_file(const char *src, const char *dst)
{
    char buf[8192];
    size_t len;
    int ok = 1;
    FILE *in = fopen(src, "rb"), *out;
    if (!in) return -1;
    if (!(out = fopen(dst, "wb"))) { fclose(in); return -1; }
    while (ok && (len = fread(buf, 1, sizeof buf, in)) > 0)
        ok = fwrite(buf, 1, len, out) == len;
    ok = !ferror(in) && ok;
    fclose(in);
    return fclose(out) == 0 && ok ? 0 : -1;
}

/* Bounded copy of text that may lack its terminator. */
static void text(char *dst, size_t n, const char *src) { snprintf(dst, n, "%.*s", (int)n - 1, src); }

/* ---- replies, each delivered from its own detached thread ---- */

enum { JOB_LOCAL, JOB_SEND, JOB_CONTROL, JOB_STATUS };
typedef struct { int kind, client, req, type, err; void *data; } Job;

static void *deliver(void *arg)
{
    Job *j = arg;
    sleep_ms(REPLY_DELAY_MS);
    pthread_mutex_lock(&lock);
    ConnectCb cc = cb_connect;
    LocalInfoCb lc = cb_local;
    ResultCb sc = cb_send, rc = cb_control;
    pthread_mutex_unlock(&lock);
    if (j->kind == JOB_LOCAL && lc) lc(j->client, j->req, j->type, j->err, j->data);
    if (j->kind == JOB_SEND && sc) sc(j->client, j->req, j->err);
    if (j->kind == JOB_CONTROL && rc) rc(j->client, j->req, j->err);
    if (j->kind == JOB_STATUS && cc) cc(j->client, j->type);
    free(j->data);   /* the reply buffer lives until the callback has returned */
    free(j);
    return NULL;
}

/* Queues one reply; takes ownership of data. Returns req, or ERR_OTHER. */
static int post(int kind, int client, int req, int type, int err, void *data)
{
    pthread_t t;
    Job *j = malloc(sizeof *j);
    if (j) {
        *j = (Job){ kind, client, req, type, err, data };
        if (pthread_create(&t, NULL, deliver, j) == 0) { pthread_detach(t); return req; }
    }
    free(data);
    free(j);
    return ERR_OTHER;
}

/* Next request id, or ERR_NO_CONNECTION if clientId is not the connected radio. */
static int new_request(int clientId)
{
    int req = ERR_NO_CONNECTION;
    pthread_mutex_lock(&lock);
    if (clientId > 0 && clientId == client_id && status == ST_CONNECTED && attached())
        req = ++next_req;
    pthread_mutex_unlock(&lock);
    return req;
}

/* Moves link id from state from to state to; 0 if it is gone or in another state. */
static int link_move(int id, int from, int to)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = id == client_id && status == from;
    if (ok) status = to;
    pthread_mutex_unlock(&lock);
    return ok;
}

static void report(int id, int st)
{
    pthread_mutex_lock(&lock);
    ConnectCb cc = cb_connect;
    pthread_mutex_unlock(&lock);
    if (cc) cc(id, st);
}

/* Watches a connected link for the radio being unplugged. */
static void *watch_thread(void *arg)
{
    int id = (int)(intptr_t)arg;
    while (link_move(id, ST_CONNECTED, ST_CONNECTED)) {
        sleep_ms(WATCH_MS);
        if (!attached() && link_move(id, ST_CONNECTED, ST_NONE)) report(id, ST_NONE);
    }
    return NULL;
}

/* Reports Connecting then Connected, then hands the link to a watch_thread. The watching is on a
 * thread of its own because Mono waits at exit for a thread that has called into managed code:
 * one that kept watching after reporting would keep the process from ending. */
static void *link_thread(void *arg)
{
    pthread_t t;
    int id = (int)(intptr_t)arg;
    sleep_ms(REPLY_DELAY_MS);
    if (!link_move(id, ST_CONNECTING, ST_CONNECTING)) return NULL;
    report(id, ST_CONNECTING);
    sleep_ms(REPLY_DELAY_MS);
    if (!link_move(id, ST_CONNECTING, ST_CONNECTED)) return NULL;
    report(id, ST_CONNECTED);
    if (pthread_create(&t, NULL, watch_thread, arg) == 0) pthread_detach(t);
    return NULL;
}

/* ---- request handlers; each returns the reply buffer or NULL on failure ---- */

static void *base_info(void)
{
    UniRadioBaseInfo *b = calloc(1, sizeof *b);
    if (!b) return NULL;
    text(b->modelNo, sizeof b->modelNo, env("UNIRADIO_MODEL_NO", "U3A11AB-0123456789ABC"));
    text(b->msn, sizeof b->msn, env("UNIRADIO_MSN", "MSN0000001"));
    text(b->swVersion, sizeof b->swVersion, env("UNIRADIO_SW_VERSION", "1.0.0"));
    text(b->dspVersion, sizeof b->dspVersion, env("UNIRADIO_DSP_VERSION", "0.02D"));
    return b;
}

/* Full path of name inside the recv folder (created if missing); -1 if too long. */
static int recv_path(char *out, size_t n, const char *name)
{
    int len;
    pthread_mutex_lock(&lock);
    mkdirs(recv_dir);
    len = snprintf(out, n, "%s%s", recv_dir, name);
    pthread_mutex_unlock(&lock);
    return *name && len < (int)n ? 0 : -1;
}

/* Copies a file of the area into the recv folder; reply is the copy's path. */
static void *get_file(const char *radio_path)
{
    char src[PATH_LEN], dst[PATH_LEN];
    struct stat st;
    if (area_path(src, sizeof src, radio_path)) return NULL;
    if (stat(src, &st) != 0 && area_path(src, sizeof src, base_name(radio_path)))
        return NULL;   /* not at its full path: try the area's top folder */
    if (recv_path(dst, sizeof dst, base_name(radio_path)) || copy_file(src, dst)) return NULL;
    return strdup(dst);
}

/* Writes the names in a folder of the area, one a line, to a file in the recv folder. */
static void *get_dir(const char *radio_path, int req)
{
    char dir[PATH_LEN], dst[PATH_LEN], name[64];
    struct dirent *e;
    DIR *d;
    FILE *out;
    if (area_path(dir, sizeof dir, radio_path) || !(d = opendir(dir))) return NULL;
    snprintf(name, sizeof name, "dirlist_%d.txt", req);
    if (recv_path(dst, sizeof dst, name) || !(out = fopen(dst, "w"))) { closedir(d); return NULL; }
    while ((e = readdir(d)))
        if (strcmp(e->d_name, ".") && strcmp(e->d_name, ".."))
            fprintf(out, "%s\n", e->d_name);
    closedir(d);
    return fclose(out) == 0 ? strdup(dst) : NULL;
}

/* Reply: [result 0][len lo][len hi][content]. Out of range: errorCode OK but result 1,
 * length 0. No image file: NULL (errorCode -1). */
static void *read_codeplug(const UniReadCodePlugValue *rq)
{
    char def[PATH_LEN];
    const char *path;
    unsigned char *r;
    FILE *f;
    long size;
    if (snprintf(def, sizeof def, "%s/codeplug.bin", files_dir()) >= (int)sizeof def) return NULL;
    path = env("UNIRADIO_CODEPLUG", def);
    if (!(f = fopen(path, "rb"))) return NULL;
    if (fseek(f, 0, SEEK_END) || (size = ftell(f)) < 0 || !(r = calloc(1, 3 + (size_t)rq->readLen))) {
        fclose(f);
        return NULL;
    }
    if ((uint64_t)rq->addr + rq->readLen > (uint64_t)size || fseek(f, (long)rq->addr, SEEK_SET)
        || fread(r + 3, 1, rq->readLen, f) != rq->readLen) {
        r[0] = 1;   /* out of range / unreadable */
    } else {
        r[1] = rq->readLen & 0xFF;
        r[2] = rq->readLen >> 8;
    }
    fclose(f);
    return r;
}

/* Copies the value after key (up to ';') from spec into out; -1 if missing or too long. */
static int field(const char *spec, const char *key, char *out, size_t n)
{
    const char *v = strstr(spec, key);
    size_t len;
    if (!v) return -1;
    v += strlen(key);
    if ((len = strcspn(v, ";")) == 0 || len >= n) return -1;
    memcpy(out, v, len);
    out[len] = 0;
    return 0;
}

/* "sourcePath:X;destPath:Y;cmd:Z": copies X into the area as basename(Y). */
static int send_file(const char *spec)
{
    char src[PATH_LEN], dst[PATH_LEN], path[PATH_LEN];
    if (field(spec, "sourcePath:", src, sizeof src) || field(spec, "destPath:", path, sizeof path)
        || area_path(dst, sizeof dst, base_name(path)))
        return ERR_INVALID_PARAM;
    mkdirs(files_dir());
    return copy_file(src, dst) ? ERR_OTHER : ERR_OK;
}

/* Stores an OTA key in the area as key_<KeysetID>_<SLN>.bin holding the struct. */
static int store_key(const TKeyStruct *k)
{
    char path[PATH_LEN];
    FILE *f;
    int ok;
    mkdirs(files_dir());
    if (snprintf(path, sizeof path, "%s/key_%u_%u.bin", files_dir(), k->KeysetID, k->SLN) >= (int)sizeof path
        || !(f = fopen(path, "wb")))
        return ERR_OTHER;
    ok = fwrite(k, sizeof *k, 1, f) == 1;
    return fclose(f) == 0 && ok ? ERR_OK : ERR_OTHER;
}

/* ---- exported API (cdecl) ---- */

const char *UniRadio_getVersion(void) { return "UniRadio stand-in 1.0 (not the vendor library)"; }

int UniRadio_Init(void) { return ERR_OK; }

void UniRadio_SetCallback_ConnectResult(ConnectCb cb) { pthread_mutex_lock(&lock); cb_connect = cb; pthread_mutex_unlock(&lock); }
void UniRadio_SetCallback_RadioLocalInfo(LocalInfoCb cb) { pthread_mutex_lock(&lock); cb_local = cb; pthread_mutex_unlock(&lock); }
void UniRadio_SetCallback_SendDataResult(ResultCb cb) { pthread_mutex_lock(&lock); cb_send = cb; pthread_mutex_unlock(&lock); }
void UniRadio_SetCallback_ControlRequestResult(ResultCb cb) { pthread_mutex_lock(&lock); cb_control = cb; pthread_mutex_unlock(&lock); }

void UniRadio_SetRecvDefaultPath(const char *path)
{
    if (!path || !*path) return;
    pthread_mutex_lock(&lock);
    snprintf(recv_dir, sizeof recv_dir - 1, "%s", path);
    if (recv_dir[strlen(recv_dir) - 1] != '/') strcat(recv_dir, "/");
    pthread_mutex_unlock(&lock);
}

/* Any ip/port (NULL/0 = USB) reaches the one radio. Negative when none is attached. */
int UniRadio_Connect(const char *ip, unsigned int port)
{
    pthread_t t;
    int id;
    (void)ip;
    (void)port;
    if (!attached()) return ERR_NO_CONNECTION;
    pthread_mutex_lock(&lock);
    if (status != ST_NONE) {   /* already linked: same client */
        id = client_id;
        pthread_mutex_unlock(&lock);
        return id;
    }
    id = client_id = ++next_client;
    status = ST_CONNECTING;
    pthread_mutex_unlock(&lock);
    if (pthread_create(&t, NULL, link_thread, (void *)(intptr_t)id) != 0) {
        link_move(id, ST_CONNECTING, ST_NONE);
        return ERR_OTHER;
    }
    pthread_detach(t);
    return id;
}

int UniRadio_Disconnect(int clientId)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = clientId > 0 && clientId == client_id && status != ST_NONE;
    if (ok) status = ST_NONE;
    pthread_mutex_unlock(&lock);
    if (!ok) return ERR_NO_CONNECTION;
    return post(JOB_STATUS, clientId, 0, ST_NONE, ERR_OK, NULL) == 0 ? ERR_OK : ERR_OTHER;
}

int UniRadio_GetRadioLocalInfo(int clientId, int dataType, void *data)
{
    char arg[sizeof(UniString)];
    UniReadCodePlugValue rq = { 0, 0 };
    void *reply = NULL;
    int req, base = dataType == DT_RADIO_BASEINFO || dataType == DT_LOCAL_BASEINFO;
    if (!base && dataType != DT_GET_FILE && dataType != DT_GET_DIR && dataType != DT_CODEPLUG)
        return ERR_NOT_SUPPORTED;
    if (!base && !data) return ERR_INVALID_PARAM;
    if (dataType == DT_CODEPLUG) rq = *(const UniReadCodePlugValue *)data;
    else if (!base) text(arg, sizeof arg, ((const UniString *)data)->data);
    if ((req = new_request(clientId)) < 0) return req;
    if (base) reply = base_info();
    else if (dataType == DT_GET_FILE) reply = get_file(arg);
    else if (dataType == DT_GET_DIR) reply = get_dir(arg, req);
    else reply = read_codeplug(&rq);
    return post(JOB_LOCAL, clientId, req, dataType, reply ? ERR_OK : ERR_OTHER, reply);
}

int UniRadio_ControlRequest(int clientId, int cmd, void *data)
{
    char spec[sizeof(UniString)];
    int req;
    if (cmd != CMD_SEND_ONE_FILE) return ERR_NOT_SUPPORTED;
    if (!data) return ERR_INVALID_PARAM;
    text(spec, sizeof spec, ((const UniString *)data)->data);
    if ((req = new_request(clientId)) < 0) return req;
    return post(JOB_CONTROL, clientId, req, cmd, send_file(spec) == ERR_OK ? ERR_OK : ERR_OTHER, NULL);
}

int UniRadio_SendDataMsg(int clientId, int dataType, void *data, UniSendOption *option)
{
    TKeyStruct key;
    int req;
    (void)option;
    if (dataType != DT_OTA_KEY) return ERR_NOT_SUPPORTED;
    if (!data) return ERR_INVALID_PARAM;
    memcpy(&key, data, sizeof key);
    if ((req = new_request(clientId)) < 0) return req;
    return post(JOB_SEND, clientId, req, dataType, store_key(&key), NULL);
}
