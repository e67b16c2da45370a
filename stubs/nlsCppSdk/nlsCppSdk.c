/*
 * Stand-in for the speech SDK's native library (nlsCppSdk) and its cloud services, built with gcc
 * into libnlsCppSdk.so on non-Windows systems. It exports only the entry points that Module1's
 * wrapper functions reach, under the names that Module1 imports them by (the object comes first
 * where Module1 uses ThisCall). It keeps real state: one client with its version, log settings and
 * address family; requests that keep the parameters set on them and track start and stop.
 * Recognition and synthesis are not rebuilt: nothing is sent anywhere. The token service makes a
 * token from the key pair; the file transcription service answers that no speech is recognized.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define VERSION "0.1.0-stand-in"
#define FAILED (-1)

enum { URL, APPKEY, TOKEN, HEADERS, SYTEXT = 9, TEXTS = 12, NUMBERS = 12 };

typedef struct client {
    char *logFileName, *addrFamily;
    int logLevel;
    unsigned logFileSize, logFileNum;
    FILE *log;
} client;

typedef struct request {
    const char *kind;
    char *text[TEXTS];
    int number[NUMBERS];
    int started;
} request;

/* NlsToken and FileTrans live in blocks that Module1 allocates through new (224 and 364 bytes). */
typedef struct token {
    char *accessKeyId, *keySecret, *errorMsg, *token;
    unsigned expireTime;
} token;

typedef struct fileTrans {
    char *accessKeyId, *keySecret, *appKey, *fileLink, *errorMsg, *result;
} fileTrans;

/* The std::string that Module1.ConstructString builds: the text in buf up to 15 bytes, else at ptr. */
typedef struct string {
    union { char buf[16]; char *ptr; } bx;
    unsigned size, res;
} string;

static client *instance;

static int keep(char **slot, const char *value)
{
    if (!value)
        return FAILED;
    free(*slot);
    *slot = strdup(value);
    return 0;
}

static const char *text(const char *value)
{
    return value ? value : "";
}

static void keepString(char **slot, const string *value)
{
    keep(slot, value->res > 15 ? value->bx.ptr : value->bx.buf);
}

static char *format(const char *form, ...)
{
    va_list args;
    va_start(args, form);
    int size = vsnprintf(NULL, 0, form, args) + 1;
    va_end(args);
    char *result = malloc(size);
    va_start(args, form);
    vsnprintf(result, size, form, args);
    va_end(args);
    return result;
}

/* Takes pairs of a name and a value, ending with NULL; sets *message to the names whose value is
 * missing, or to NULL, and returns whether one is missing. */
static int missing(char **message, ...)
{
    char names[128] = "";
    const char *name;
    va_list args;
    va_start(args, message);
    while ((name = va_arg(args, const char *)))
        if (!va_arg(args, const char *))
            strcat(strcat(names, *names ? ", " : ""), name);
    va_end(args);
    free(*message);
    *message = *names ? format("Not set: %s.", names) : NULL;
    return *names != 0;
}

static void trace(request *r, const char *what)
{
    if (instance && instance->log) {
        fprintf(instance->log, "%s %s\n", r->kind, what);
        fflush(instance->log);
    }
}

void *new(unsigned size) { return malloc(size); }
void delete(void *block) { free(block); }

/* The client: one instance until ke releases it. */
client *kd(unsigned char sharedInstance)
{
    if (!instance)
        instance = calloc(1, sizeof *instance);
    return instance;
}

void ke(void)
{
    if (!instance)
        return;
    if (instance->log)
        fclose(instance->log);
    free(instance->logFileName);
    free(instance->addrFamily);
    free(instance);
    instance = NULL;
}

const char *ka(client *c) { return VERSION; }

void kb(client *c, const char *family) { keep(&c->addrFamily, family); }

/* Opens the log file for appending; the requests' start, stop, cancel and release go into it. */
int jt(client *c, const char *logFileName, int logLevel, unsigned logFileSize, unsigned logFileNum)
{
    FILE *log = logFileName ? fopen(logFileName, "a") : NULL;
    if (!log)
        return FAILED;
    if (c->log)
        fclose(c->log);
    c->log = log;
    keep(&c->logFileName, logFileName);
    c->logLevel = logLevel;
    c->logFileSize = logFileSize;
    c->logFileNum = logFileNum;
    return 0;
}

static request *create(const char *kind)
{
    request *r = calloc(1, sizeof *r);
    r->kind = kind;
    return r;
}

static void release(request *r)
{
    trace(r, "release");
    for (int i = 0; i < TEXTS; i++)
        free(r->text[i]);
    free(r);
}

static int start(request *r, const char *what)
{
    if (r->started || !r->text[APPKEY] || !r->text[TOKEN])
        return FAILED;
    r->started = 1;
    trace(r, what);
    return 0;
}

static int stop(request *r, const char *what)
{
    if (!r->started)
        return FAILED;
    r->started = 0;
    trace(r, what);
    return 0;
}

/* Takes audio only between start and stop, and returns the bytes taken. */
static int sendAudio(request *r, const unsigned char *data, unsigned size, int type)
{
    if (!r->started || !data)
        return FAILED;
    return (int)size;
}

static int appendHeader(request *r, const char *key, const char *value)
{
    if (!key || !value)
        return FAILED;
    const char *before = text(r->text[HEADERS]);
    char *headers = malloc(strlen(before) + strlen(key) + strlen(value) + 4);
    sprintf(headers, "%s%s: %s\n", before, key, value);
    free(r->text[HEADERS]);
    r->text[HEADERS] = headers;
    return 0;
}

#define TEXT(name, slot) int name(request *r, const char *value) { return keep(&r->text[slot], value); }
#define NUMBER(name, slot) int name(request *r, int value) { r->number[slot] = value; return 0; }
#define FLAG(name, slot) int name(request *r, unsigned char value) { r->number[slot] = value; return 0; }

/* Real-time transcription (ST). */
request *jw(client *c, const char *sdkName, unsigned char isLongConnection) { return create("transcriber"); }
void jx(client *c, request *r) { release(r); }
TEXT(hu, URL) TEXT(hv, APPKEY) TEXT(hw, TOKEN) TEXT(hx, 4) TEXT(ie, 5) TEXT(ig, 6) TEXT(ij, 7) TEXT(ik, 8) TEXT(il, 9) TEXT(im, 10) TEXT(io, 11)
NUMBER(hy, 0) NUMBER(id, 1) NUMBER(ih, 2) FLAG(hz, 3) FLAG(ia, 4) FLAG(ib, 5) FLAG(ic, 6) FLAG(ii, 7)
int ip(request *r, const char *key, const char *value) { return appendHeader(r, key, value); }
int iq(request *r) { return start(r, "start"); }
int ir(request *r) { return stop(r, "stop"); }
int it(request *r, const unsigned char *data, unsigned size, int type) { return sendAudio(r, data, size, type); }

/* One-sentence recognition (SR). */
request *ju(client *c, const char *sdkName, unsigned char isLongConnection) { return create("recognizer"); }
void jv(client *c, request *r) { release(r); }
TEXT(lg, URL) TEXT(lh, APPKEY) TEXT(li, TOKEN) TEXT(lj, 4) TEXT(ll, 5) TEXT(lm, 6) TEXT(lu, 7) TEXT(lv, 8) TEXT(lw, 9)
NUMBER(lk, 0) NUMBER(lr, 1) NUMBER(ls, 2) NUMBER(lt, 3) FLAG(ln, 4) FLAG(lo, 5) FLAG(lp, 6) FLAG(lq, 7)
int lx(request *r, const char *key, const char *value) { return appendHeader(r, key, value); }
int ly(request *r) { return start(r, "start"); }
int lz(request *r) { return stop(r, "stop"); }
int ma(request *r, const unsigned char *data, unsigned size, int type) { return sendAudio(r, data, size, type); }

/* Speech synthesis (SY). */
request *jy(client *c, int version, const char *sdkName, unsigned char isLongConnection) { return create("synthesizer"); }
void jz(client *c, request *r) { release(r); }
TEXT(kg, URL) TEXT(kh, APPKEY) TEXT(ki, TOKEN) TEXT(kj, 4) TEXT(km, 5) TEXT(ks, 6) TEXT(ku, 7) TEXT(kv, 8) TEXT(kl, SYTEXT)
NUMBER(kk, 0) NUMBER(kn, 1) NUMBER(ko, 2) NUMBER(kp, 3) NUMBER(kq, 4) NUMBER(kt, 5) FLAG(kr, 6)
int kw(request *r, const char *key, const char *value) { return appendHeader(r, key, value); }

/* Starts only with the text, and logs its length in bytes. */
int kx(request *r)
{
    char what[48];
    if (!r->text[SYTEXT])
        return FAILED;
    snprintf(what, sizeof what, "start, text of %zu bytes", strlen(r->text[SYTEXT]));
    return start(r, what);
}

int ky(request *r) { return stop(r, "stop"); }
int kz(request *r) { return stop(r, "cancel"); }

/* Token service: applying makes a token from the key pair, valid for a day from now. */
token *mk(token *t)
{
    memset(t, 0, sizeof *t);
    return t;
}

void mj(token *t)
{
    free(t->accessKeyId);
    free(t->keySecret);
    free(t->errorMsg);
    free(t->token);
}

void mp(token *t, const string *value) { keepString(&t->accessKeyId, value); }
void mq(token *t, const string *value) { keepString(&t->keySecret, value); }

int ml(token *t)
{
    if (missing(&t->errorMsg, "AccessKeyId", t->accessKeyId, "KeySecret", t->keySecret, NULL))
        return FAILED;
    unsigned now = (unsigned)time(NULL);
    /* FNV-1a over the key pair and the time. */
    unsigned long long hash = 14695981039346656037ULL;
    char *source = format("%s:%s:%u", t->accessKeyId, t->keySecret, now);
    for (const char *c = source; *c; c++)
        hash = (hash ^ (unsigned char)*c) * 1099511628211ULL;
    free(source);
    free(t->token);
    t->token = format("%016llx", hash);
    t->expireTime = now + 86400;
    return 0;
}

const char *mm(token *t) { return text(t->errorMsg); }
const char *mn(token *t) { return text(t->token); }
unsigned mo(token *t) { return t->expireTime; }

/* File transcription service: the result names the file link; no speech is recognized in it. */
fileTrans *ms(fileTrans *f)
{
    memset(f, 0, sizeof *f);
    return f;
}

void mr(fileTrans *f)
{
    free(f->accessKeyId);
    free(f->keySecret);
    free(f->appKey);
    free(f->fileLink);
    free(f->errorMsg);
    free(f->result);
}

void mw(fileTrans *f, const string *value) { keepString(&f->accessKeyId, value); }
void mx(fileTrans *f, const string *value) { keepString(&f->keySecret, value); }
void my(fileTrans *f, const string *value) { keepString(&f->appKey, value); }
void mz(fileTrans *f, const string *value) { keepString(&f->fileLink, value); }

int mt(fileTrans *f)
{
    free(f->result);
    f->result = NULL;
    if (missing(&f->errorMsg, "AccessKeyId", f->accessKeyId, "KeySecret", f->keySecret, "AppKey", f->appKey,
                "FileLink", f->fileLink, NULL))
        return FAILED;
    f->result = format("{\"FileLink\":\"%s\",\"StatusText\":\"SUCCESS\",\"Sentences\":[],"
                       "\"Message\":\"No speech is recognized.\"}", f->fileLink);
    return 0;
}

const char *mu(fileTrans *f) { return text(f->errorMsg); }
const char *mv(fileTrans *f) { return text(f->result); }
