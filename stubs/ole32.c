/*
 * A plain stand-in for Windows COM activation and for the scanner's COM control with its device,
 * so that the library runs under Mono on machines that have neither. Built as stubs/libole32.so,
 * it is the library Mono loads for "ole32.dll": CoCreateInstance makes a control object whose
 * IRDMOPOS methods, connection point and device state answer from the calls made to it and from
 * the document, a text file named by the environment variable RDMOPOS_DOCUMENT. Lines TRACK1=,
 * TRACK2= and TRACK3= of that file hold the card's magnetic tracks; every other line is a row of
 * the printed face. It is not the scanner's driver and it drives no device.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int32_t HRESULT;
typedef uint16_t wc;                    /* one UTF-16 code unit */
typedef wc *BSTR;
typedef int16_t VARIANT_BOOL;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { uint16_t vt, r1, r2, r3; union { int32_t lVal; BSTR bstrVal; int64_t llVal; }; void *rec; } VARIANT;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define CONNECT_E_CANNOTCONNECT ((HRESULT)0x80040202)
#define VT_EMPTY 0
#define VT_BSTR 8
#define TRUE_BOOL ((VARIANT_BOOL)-1)

enum { OPOS_SUCCESS = 0, OPOS_E_CLOSED = 101, OPOS_E_NOTCLAIMED = 103, OPOS_E_ILLEGAL = 106,
       OPOS_E_NOEXIST = 109, OPOS_E_TIMEOUT = 112 };

/* What the stand-in device has, by DeviceCapabilityEnum number: CanDo is true for these alone. */
static const int capabilities[] = {
    0,  /* CPU */
    3,  /* IMAGER */
    4,  /* MICR */
    7,  /* STORAGE */
    11, /* USB */
    13, /* MSR */
    15, /* PRINTER */
    17, /* ENDORSER */
    18, /* FEEDER */
};

static const GUID CLSID_RDMOPOS = {0x122FEF1E, 0x2444, 0x4DE5, {0xA4, 0x7E, 0x76, 0x24, 0x65, 0xC2, 0x66, 0x06}};
static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0x0000, 0x0000, {0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46}};
static const GUID IID_IRDMOPOS = {0xE169AF41, 0x8475, 0x4F18, {0x8E, 0x1A, 0x7E, 0xF4, 0xFB, 0x4F, 0x3F, 0x66}};
static const GUID IID_Events = {0x23780D3F, 0x2B37, 0x4BF1, {0x8E, 0xD6, 0x2E, 0xB2, 0x87, 0x2F, 0x4A, 0xE3}};
static const GUID IID_IConnectionPointContainer = {0xB196B284, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};

/* The method in slot i of a COM object's vtable, as a function pointer of type T. */
#define SLOT(p, i, T) ((T)((*(void ***)(p))[i]))

/* A kept item: looked up by up to three numbers and a name, it holds a text, numbers or a VARIANT. */
typedef struct Entry {
    struct Entry *next;
    int key[3];
    wc *name;
    wc *text;
    int val[4];
    VARIANT v;
} Entry;

/* Everything that Close forgets. */
typedef struct {
    int open, claimed, inserting, inserted, removing, vtc, rcp, irn, endorsementSet, endorsement[5];
    wc **rows;
    int nrows;
    wc *tracks[3];
    wc *portc;
    size_t portcLen;
    Entry *ocrZones, *ocraZones, *numerics, *blocks, *stored, *configs, *vconfigs, *warnings;
} Session;

typedef struct Sink { struct Sink *next; void *events; uint32_t cookie; } Sink;

typedef struct {
    void **vtbl;    /* IRDMOPOS, and through it IDispatch and IUnknown */
    void **cpcVtbl; /* IConnectionPointContainer */
    void **cpVtbl;  /* IConnectionPoint, an object of its own identity that lives with the control */
    uint32_t refs, cookies;
    Sink *sinks;
    Session s;
} Control;

#define FROM(p, field) ((Control *)((char *)(p) - offsetof(Control, field)))

/* ---- text ---- */

static size_t wlen(const wc *s) { size_t n = 0; while (s && s[n]) n++; return n; }

static wc *wdup(const wc *s, size_t n)
{
    wc *d = malloc((n + 1) * sizeof(wc));
    if (n) memcpy(d, s, n * sizeof(wc));
    d[n] = 0;
    return d;
}

static int wsame(const wc *a, const wc *b)
{
    size_t n = wlen(a);
    return n == wlen(b) && (!n || !memcmp(a, b, n * sizeof(wc)));
}

static size_t blen(const BSTR b) { return b ? ((const uint32_t *)b)[-1] / sizeof(wc) : 0; }

/* A BSTR as Mono frees it: malloc'd, its length in bytes in the 4 bytes before the text. */
static BSTR bstr(const wc *s, size_t n)
{
    uint32_t *p = malloc(4 + (n + 1) * sizeof(wc));
    *p = (uint32_t)(n * sizeof(wc));
    BSTR b = (BSTR)(p + 1);
    if (n) memcpy(b, s, n * sizeof(wc));
    b[n] = 0;
    return b;
}

static void bfree(BSTR b) { if (b) free((char *)b - 4); }

static void append(wc **buf, size_t *len, const wc *s, size_t n)
{
    *buf = realloc(*buf, (*len + n + 1) * sizeof(wc));
    if (n) memcpy(*buf + *len, s, n * sizeof(wc));
    *len += n;
    (*buf)[*len] = 0;
}

static int starts(const wc *s, const char *prefix)
{
    for (; *prefix; s++, prefix++) if (*s != (wc)*prefix) return 0;
    return 1;
}

/* UTF-8 bytes as UTF-16. */
static wc *utf16(const unsigned char *s, size_t n)
{
    wc *d = malloc((n + 1) * sizeof(wc));
    size_t j = 0;
    for (size_t i = 0; i < n;) {
        uint32_t c = s[i++];
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= 0x7F >> more;
        for (; more && i < n; more--) c = c << 6 | (s[i++] & 0x3F);
        if (c >= 0x10000) { c -= 0x10000; d[j++] = (wc)(0xD800 | c >> 10); c = 0xDC00 | (c & 0x3FF); }
        d[j++] = (wc)c;
    }
    d[j] = 0;
    return d;
}

/* ---- kept items ---- */

static Entry *find(Entry *list, int k0, int k1, int k2, const wc *name)
{
    for (; list; list = list->next)
        if (list->key[0] == k0 && list->key[1] == k1 && list->key[2] == k2 && wsame(list->name, name))
            return list;
    return NULL;
}

static Entry *put(Entry **list, int k0, int k1, int k2, const wc *name)
{
    Entry *e = find(*list, k0, k1, k2, name);
    if (e) return e;
    e = calloc(1, sizeof(Entry));
    e->key[0] = k0, e->key[1] = k1, e->key[2] = k2;
    e->name = wdup(name, wlen(name));
    e->next = *list;
    return *list = e;
}

static void clearVariant(VARIANT *v)
{
    if (v->vt == VT_BSTR) bfree(v->bstrVal);
    memset(v, 0, sizeof *v);
}

static void copyVariant(VARIANT *to, const VARIANT *from)
{
    *to = *from;
    if (from->vt == VT_BSTR) to->bstrVal = bstr(from->bstrVal, blen(from->bstrVal));
}

static void setText(Entry *e, const wc *s, size_t n) { free(e->text); e->text = wdup(s, n); }

static void drop(Entry **list, Entry *e)
{
    while (*list != e) list = &(*list)->next;
    *list = e->next;
    free(e->name);
    free(e->text);
    clearVariant(&e->v);
    free(e);
}

static void dropAll(Entry **list) { while (*list) drop(list, *list); }

/* ---- the document ---- */

static void removeDocument(Session *s)
{
    for (int i = 0; i < s->nrows; i++) free(s->rows[i]);
    free(s->rows);
    for (int i = 0; i < 3; i++) free(s->tracks[i]);
    s->rows = NULL, s->nrows = 0, s->inserted = 0;
    memset(s->tracks, 0, sizeof s->tracks);
}

static void addRow(Session *s, const wc *text, size_t n)
{
    s->rows = realloc(s->rows, (s->nrows + 1) * sizeof(wc *));
    s->rows[s->nrows++] = wdup(text, n);
}

static int insertDocument(Session *s)
{
    const char *path = getenv("RDMOPOS_DOCUMENT");
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return OPOS_E_TIMEOUT;
    unsigned char *bytes = NULL;
    size_t n = 0, got;
    unsigned char chunk[4096];
    while ((got = fread(chunk, 1, sizeof chunk, f)) > 0) {
        bytes = realloc(bytes, n + got);
        memcpy(bytes + n, chunk, got);
        n += got;
    }
    fclose(f);
    wc *text = utf16(bytes, n);
    free(bytes);
    removeDocument(s);
    for (wc *line = text; *line;) {
        wc *end = line;
        while (*end && *end != '\n') end++;
        wc *next = *end ? end + 1 : end;
        if (end > line && end[-1] == '\r') end--;
        if (starts(line, "TRACK1=") || starts(line, "TRACK2=") || starts(line, "TRACK3=")) {
            int t = line[5] - '1';
            free(s->tracks[t]);
            s->tracks[t] = wdup(line + 7, end - line - 7);
        } else {
            addRow(s, line, end - line);
        }
        line = next;
    }
    free(text);
    s->inserted = 1;
    return OPOS_SUCCESS;
}

/* The face as one text, rows joined by '\n': the image of the inserted document. */
static wc *faceText(Session *s, size_t *len)
{
    wc *buf = NULL, nl = '\n';
    *len = 0;
    append(&buf, len, NULL, 0);
    for (int r = 0; r < s->nrows; r++) {
        if (r) append(&buf, len, &nl, 1);
        append(&buf, len, s->rows[r], wlen(s->rows[r]));
    }
    return buf;
}

/* The text of the face under a zone: rows y to y+h-1, columns x to x+w-1, trailing blanks cut. */
static wc *zoneText(Session *s, const Entry *z, size_t *len)
{
    int x = z->val[0], y = z->val[1], w = z->val[2], h = z->val[3];
    wc *buf = NULL, nl = '\n';
    *len = 0;
    append(&buf, len, NULL, 0);
    for (int first = y < 0 ? 0 : y, r = first; r < y + h && r < s->nrows; r++) {
        if (r > first) append(&buf, len, &nl, 1);
        int n = (int)wlen(s->rows[r]), from = x < 0 ? 0 : x, to = x + w < n ? x + w : n;
        while (to > from && s->rows[r][to - 1] == ' ') to--;
        if (to > from) append(&buf, len, s->rows[r] + from, to - from);
    }
    return buf;
}

static HRESULT recognitionResult(Session *s, Entry *zones, BSTR zoneId, BSTR *ret)
{
    Entry *z = find(zones, 0, 0, 0, zoneId);
    if (!z) return E_INVALIDARG;
    size_t n;
    wc *text = zoneText(s, z, &n);
    *ret = bstr(text, n);
    free(text);
    return S_OK;
}

static int addZone(Entry **zones, BSTR zoneId, short x, short y, short w, short h)
{
    Entry *z = put(zones, 0, 0, 0, zoneId);
    z->val[0] = x, z->val[1] = y, z->val[2] = w, z->val[3] = h;
    return OPOS_SUCCESS;
}

static int clearZone(Entry **zones, BSTR zoneId)
{
    Entry *z = find(*zones, 0, 0, 0, zoneId);
    if (!z) return OPOS_E_NOEXIST;
    drop(zones, z);
    return OPOS_SUCCESS;
}

/* Fields of a magnetic track. */
enum { MSR_DATA, MSR_PAN, MSR_EXPIRATION, MSR_SERVICE, MSR_DISCRETIONARY, MSR_ADDITIONAL };

static BSTR msrField(Session *s, int track, int field)
{
    const wc *t = track >= 1 && track <= 3 ? s->tracks[track - 1] : NULL;
    size_t n = wlen(t), end = 0, p = track == 1 ? 2 : 1;
    if (!t) return bstr(NULL, 0);
    if (field == MSR_DATA) return bstr(t, n);
    while (end < n && t[end] != '?') end++;
    if (p > end) p = end;
    wc sep = track == 1 ? '^' : '=';
    size_t q = p;
    while (q < end && t[q] != sep) q++;
    if (field == MSR_PAN) return bstr(t + p, q - p);
    for (int seps = track == 1 ? 2 : 1; seps; seps--) {
        while (q < end && t[q] != sep) q++;
        if (q++ >= end) return bstr(NULL, 0);
    }
    size_t rest = end - q, expiration = rest >= 4 ? 4 : 0, service = rest >= 7 ? 3 : 0;
    switch (field) {
    case MSR_EXPIRATION: return bstr(t + q, expiration);
    case MSR_SERVICE: return bstr(t + q + 4, service);
    case MSR_DISCRETIONARY: return rest > 7 ? bstr(t + q + 7, rest - 7) : bstr(NULL, 0);
    default: return bstr(t + q, expiration + service);
    }
}

static void forgetSession(Session *s)
{
    removeDocument(s);
    free(s->portc);
    Entry **lists[] = {&s->ocrZones, &s->ocraZones, &s->numerics, &s->blocks, &s->stored,
                       &s->configs, &s->vconfigs, &s->warnings};
    for (size_t i = 0; i < sizeof lists / sizeof *lists; i++) dropAll(lists[i]);
    memset(s, 0, sizeof *s);
}

/* ---- IUnknown, IDispatch ---- */

static HRESULT notImplemented(void) { return E_NOTIMPL; }

static uint32_t AddRef(Control *c) { return __atomic_add_fetch(&c->refs, 1, __ATOMIC_SEQ_CST); }

static uint32_t Release(Control *c)
{
    uint32_t refs = __atomic_sub_fetch(&c->refs, 1, __ATOMIC_SEQ_CST);
    if (refs) return refs;
    while (c->sinks) {
        Sink *k = c->sinks;
        c->sinks = k->next;
        SLOT(k->events, 2, uint32_t (*)(void *))(k->events);
        free(k);
    }
    forgetSession(&c->s);
    free(c);
    return 0;
}

static HRESULT QueryInterface(Control *c, const GUID *iid, void **ppv)
{
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID)) || !memcmp(iid, &IID_IDispatch, sizeof(GUID))
        || !memcmp(iid, &IID_IRDMOPOS, sizeof(GUID)))
        *ppv = &c->vtbl;
    else if (!memcmp(iid, &IID_IConnectionPointContainer, sizeof(GUID)))
        *ppv = &c->cpcVtbl;
    else {
        *ppv = NULL;
        return E_NOINTERFACE;
    }
    AddRef(c);
    return S_OK;
}

/* ---- IConnectionPointContainer and IConnectionPoint ---- */

static HRESULT ContainerQueryInterface(void *p, const GUID *iid, void **ppv) { return QueryInterface(FROM(p, cpcVtbl), iid, ppv); }
static uint32_t ContainerAddRef(void *p) { return AddRef(FROM(p, cpcVtbl)); }
static uint32_t ContainerRelease(void *p) { return Release(FROM(p, cpcVtbl)); }

static HRESULT FindConnectionPoint(void *p, const GUID *iid, void **ppcp)
{
    Control *c = FROM(p, cpcVtbl);
    if (memcmp(iid, &IID_Events, sizeof(GUID))) {
        *ppcp = NULL;
        return CONNECT_E_NOCONNECTION;
    }
    *ppcp = &c->cpVtbl;
    AddRef(c);
    return S_OK;
}

static HRESULT PointQueryInterface(void *p, const GUID *iid, void **ppv)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) {
        *ppv = NULL;
        return E_NOINTERFACE;
    }
    *ppv = p;
    AddRef(FROM(p, cpVtbl));
    return S_OK;
}

static uint32_t PointAddRef(void *p) { return AddRef(FROM(p, cpVtbl)); }
static uint32_t PointRelease(void *p) { return Release(FROM(p, cpVtbl)); }

static HRESULT Advise(void *p, void *unknown, uint32_t *cookie)
{
    Control *c = FROM(p, cpVtbl);
    void *events = NULL;
    if (SLOT(unknown, 0, HRESULT (*)(void *, const GUID *, void **))(unknown, &IID_Events, &events) || !events)
        return CONNECT_E_CANNOTCONNECT;
    Sink *k = calloc(1, sizeof(Sink)), **last = &c->sinks;
    k->events = events;
    k->cookie = *cookie = ++c->cookies;
    while (*last) last = &(*last)->next;
    *last = k;
    return S_OK;
}

static HRESULT Unadvise(void *p, uint32_t cookie)
{
    Control *c = FROM(p, cpVtbl);
    for (Sink **k = &c->sinks; *k; k = &(*k)->next) {
        if ((*k)->cookie != cookie) continue;
        Sink *gone = *k;
        *k = gone->next;
        SLOT(gone->events, 2, uint32_t (*)(void *))(gone->events);
        free(gone);
        return S_OK;
    }
    return CONNECT_E_NOCONNECTION;
}

/* ---- the notifications: every sink, in the order they were advised ---- */

#define RAISE(c, slot, T, ...) \
    for (Sink *k = (c)->sinks; k; k = k->next) SLOT(k->events, slot, T)(k->events, __VA_ARGS__)

static HRESULT SOData(Control *c, int status) { RAISE(c, 7, void (*)(void *, int), status); return S_OK; }

static HRESULT SODirectIO(Control *c, int number, int *data, BSTR *text)
{
    RAISE(c, 8, void (*)(void *, int, int *, BSTR *), number, data, text);
    return S_OK;
}

static HRESULT SOError(Control *c, int code, int extended, int locus, int *response)
{
    RAISE(c, 9, void (*)(void *, int, int, int, int *), code, extended, locus, response);
    return S_OK;
}

static HRESULT SOOutputComplete(Control *c, int id) { RAISE(c, 10, void (*)(void *, int), id); return S_OK; }
static HRESULT SOStatusUpdate(Control *c, int data) { RAISE(c, 11, void (*)(void *, int), data); return S_OK; }
static HRESULT SOProcessID(Control *c, int *ret) { *ret = (int)getpid(); return S_OK; }

/* ---- IRDMOPOS ---- */

/* What every int-returning call answers first: 101 when closed, 103 when not claimed, else 0. */
static int ready(Control *c) { return !c->s.open ? OPOS_E_CLOSED : !c->s.claimed ? OPOS_E_NOTCLAIMED : OPOS_SUCCESS; }

static HRESULT get_OCRANumeric(Control *c, short id, short *ret)
{
    Entry *e = find(c->s.numerics, id, 0, 0, NULL);
    *ret = e ? (short)e->val[0] : 0;
    return S_OK;
}

static HRESULT set_OCRANumeric(Control *c, short id, short value) { put(&c->s.numerics, id, 0, 0, NULL)->val[0] = value; return S_OK; }

static HRESULT get_OCRARecognitionResult(Control *c, BSTR zone, BSTR *ret) { return recognitionResult(&c->s, c->s.ocraZones, zone, ret); }

static HRESULT get_vConfig(Control *c, int item, int directive, int option, VARIANT *ret)
{
    Entry *e = find(c->s.vconfigs, item, directive, option, NULL);
    memset(ret, 0, sizeof *ret);
    if (e) copyVariant(ret, &e->v);
    return S_OK;
}

static HRESULT set_vConfig(Control *c, int item, int directive, int option, VARIANT value)
{
    Entry *e = put(&c->s.vconfigs, item, directive, option, NULL);
    clearVariant(&e->v);
    copyVariant(&e->v, &value);
    return S_OK;
}

static HRESULT CheckHealth(Control *c, int level, int *ret) { *ret = ready(c); return S_OK; }

static HRESULT ClaimDevice(Control *c, int timeout, int *ret)
{
    *ret = c->s.open ? OPOS_SUCCESS : OPOS_E_CLOSED;
    if (c->s.open) c->s.claimed = 1;
    return S_OK;
}

static HRESULT ClearInput(Control *c, int *ret) { *ret = ready(c); return S_OK; }
static HRESULT ClearOutput(Control *c, int *ret) { *ret = ready(c); return S_OK; }

static HRESULT Close(Control *c, int *ret)
{
    *ret = c->s.open ? OPOS_SUCCESS : OPOS_E_CLOSED;
    forgetSession(&c->s);
    return S_OK;
}

/* No vendor command is known: command, data and string go to the sinks as a DirectIOEvent. */
static HRESULT DirectIO(Control *c, int command, int *data, BSTR *text, int *ret)
{
    if (!(*ret = ready(c))) SODirectIO(c, command, data, text);
    return S_OK;
}

static HRESULT Open(Control *c, BSTR name, int *ret)
{
    *ret = c->s.open ? OPOS_E_ILLEGAL : OPOS_SUCCESS;
    c->s.open = 1;
    return S_OK;
}

static HRESULT ReleaseDevice(Control *c, int *ret)
{
    if (!(*ret = ready(c))) c->s.claimed = 0;
    return S_OK;
}

static HRESULT BeginInsertion(Control *c, int timeout, int *ret)
{
    if (!(*ret = ready(c))) c->s.inserting = 1;
    return S_OK;
}

static HRESULT BeginRemoval(Control *c, int timeout, int *ret)
{
    if (!(*ret = ready(c))) c->s.removing = 1;
    return S_OK;
}

static HRESULT EndInsertion(Control *c, int *ret)
{
    if (!(*ret = ready(c))) *ret = c->s.inserting ? insertDocument(&c->s) : OPOS_E_ILLEGAL;
    c->s.inserting = 0;
    return S_OK;
}

static HRESULT EndRemoval(Control *c, int *ret)
{
    if (!(*ret = ready(c)) && !(*ret = c->s.removing ? OPOS_SUCCESS : OPOS_E_ILLEGAL)) removeDocument(&c->s);
    c->s.removing = 0;
    return S_OK;
}

static HRESULT DeleteStoredImage(Control *c, int block, BSTR imageId, int *ret)
{
    Entry *e = find(c->s.stored, 0, 0, 0, imageId);
    if (!(*ret = ready(c)) && !(*ret = e ? OPOS_SUCCESS : OPOS_E_NOEXIST)) drop(&c->s.stored, e);
    return S_OK;
}

static HRESULT FtpImageUpload(Control *c, int session, VARIANT_BOOL byBatch, short sendOption, int *ret)
{
    if (!(*ret = ready(c))) *ret = c->s.stored ? OPOS_SUCCESS : OPOS_E_ILLEGAL;
    return S_OK;
}

static HRESULT GetConfiguration(Control *c, int item, int directive, BSTR *text, int *bytes, int *ret)
{
    Entry *e = find(c->s.configs, item, directive, 0, NULL);
    if (!(*ret = ready(c)) && !(*ret = e ? OPOS_SUCCESS : OPOS_E_NOEXIST)) {
        *bytes = (int)wlen(e->text);
        *text = bstr(e->text, *bytes);
    }
    return S_OK;
}

static HRESULT GetImage(Control *c, int block, VARIANT_BOOL headerOnly, int *ret)
{
    if (!(*ret = ready(c)) && !(*ret = c->s.inserted ? OPOS_SUCCESS : OPOS_E_ILLEGAL)) {
        size_t n;
        wc *image = faceText(&c->s, &n);
        setText(put(&c->s.blocks, block, 0, 0, NULL), image, n);
        free(image);
    }
    return S_OK;
}

static HRESULT GetStoredImage(Control *c, int block, BSTR imageId, VARIANT_BOOL headerOnly, int *ret)
{
    Entry *e = find(c->s.stored, 0, 0, 0, imageId);
    if (!(*ret = ready(c)) && !(*ret = e ? OPOS_SUCCESS : OPOS_E_NOEXIST))
        setText(put(&c->s.blocks, block, 0, 0, NULL), e->text, wlen(e->text));
    return S_OK;
}

static HRESULT OCRAZoneAdd(Control *c, BSTR zone, short x, short y, short w, short h, short orientation, VARIANT_BOOL storeInTiff, int *ret)
{
    if (!(*ret = ready(c))) *ret = addZone(&c->s.ocraZones, zone, x, y, w, h);
    return S_OK;
}

static HRESULT OCRAZoneClear(Control *c, BSTR zone, int *ret)
{
    if (!(*ret = ready(c))) *ret = clearZone(&c->s.ocraZones, zone);
    return S_OK;
}

/* The first nBufferSz characters of the buffer's text become a new row at the bottom of the face. */
static HRESULT ScannerPrint(Control *c, VARIANT *buffer, int size, int *ret)
{
    if (!(*ret = ready(c)) && !(*ret = c->s.inserted ? OPOS_SUCCESS : OPOS_E_ILLEGAL)) {
        BSTR text = buffer->vt == VT_BSTR ? buffer->bstrVal : NULL;
        size_t n = blen(text);
        addRow(&c->s, text, size < 0 ? 0 : (size_t)size < n ? (size_t)size : n);
    }
    return S_OK;
}

static HRESULT SetConfiguration(Control *c, int item, int directive, BSTR text, int bytes, int *ret)
{
    if (!(*ret = ready(c))) setText(put(&c->s.configs, item, directive, 0, NULL), text, blen(text));
    return S_OK;
}

/* The block's image is stored, as text, under the last generated item reference number. */
static HRESULT SaveImage(Control *c, int block, int *ret)
{
    Entry *e = find(c->s.blocks, block, 0, 0, NULL);
    if (!(*ret = ready(c)) && !(*ret = e && c->s.irn ? OPOS_SUCCESS : OPOS_E_ILLEGAL)) {
        char digits[16];
        wc id[16];
        int n = snprintf(digits, sizeof digits, "%d", c->s.irn);
        for (int i = 0; i <= n; i++) id[i] = (wc)digits[i];
        setText(put(&c->s.stored, 0, 0, 0, id), e->text, wlen(e->text));
    }
    return S_OK;
}

static HRESULT get_OCRConfidenceResult(Control *c, BSTR zone, short position, short *ret)
{
    BSTR text;
    HRESULT hr = recognitionResult(&c->s, c->s.ocrZones, zone, &text);
    if (hr) return hr;
    *ret = position >= 0 && (size_t)position < blen(text) && text[position] > ' ' ? 100 : 0;
    bfree(text);
    return S_OK;
}

static HRESULT get_OCRRecognitionResult(Control *c, BSTR zone, BSTR *ret) { return recognitionResult(&c->s, c->s.ocrZones, zone, ret); }

static HRESULT OCRZoneAdd(Control *c, short type, BSTR zone, short x, short y, short w, short h, short orientation, VARIANT_BOOL storeInTiff, int *ret)
{
    if (!(*ret = ready(c))) *ret = addZone(&c->s.ocrZones, zone, x, y, w, h);
    return S_OK;
}

static HRESULT OCRZoneClear(Control *c, BSTR zone, int *ret)
{
    if (!(*ret = ready(c))) *ret = clearZone(&c->s.ocrZones, zone);
    return S_OK;
}

/* Port C is a loopback: what is written waits there until it is read. */
static HRESULT PortCRead(Control *c, VARIANT *out, short count, int *ret)
{
    if (!(*ret = ready(c))) {
        size_t n = count < 0 ? 0 : (size_t)count < c->s.portcLen ? (size_t)count : c->s.portcLen;
        out->vt = VT_BSTR;
        out->bstrVal = bstr(c->s.portc, n);
        c->s.portcLen -= n;
        if (n) memmove(c->s.portc, c->s.portc + n, (c->s.portcLen + 1) * sizeof(wc));
    }
    return S_OK;
}

static void portCAppend(Control *c, const VARIANT *v, size_t limit)
{
    size_t n = v->vt == VT_BSTR ? blen(v->bstrVal) : 0;
    append(&c->s.portc, &c->s.portcLen, n ? v->bstrVal : NULL, n < limit ? n : limit);
}

static HRESULT PortCWrite(Control *c, VARIANT v, int size, int *ret)
{
    if (!(*ret = ready(c))) portCAppend(c, &v, size < 0 ? 0 : (size_t)size);
    return S_OK;
}

static HRESULT FRANKRegionOverride(Control *c, short offset, short length, int *ret) { *ret = ready(c); return S_OK; }

static HRESULT PortCWriteRead(Control *c, VARIANT v, int wait, int readCount, int *ret)
{
    if (!(*ret = ready(c))) portCAppend(c, &v, SIZE_MAX);
    return S_OK;
}

/* An update starts unless one already runs; its Abort ends it unless none runs. */
static int update(int *running, int start)
{
    if (*running == start) return OPOS_E_ILLEGAL;
    *running = start;
    return OPOS_SUCCESS;
}

static HRESULT VtcUpdate(Control *c, BSTR terminalId, BSTR model, BSTR applicationId, BSTR phone, int *ret)
{
    if (!(*ret = ready(c))) *ret = update(&c->s.vtc, 1);
    return S_OK;
}

static HRESULT VtcUpdateAbort(Control *c, int *ret)
{
    if (!(*ret = ready(c))) *ret = update(&c->s.vtc, 0);
    return S_OK;
}

static HRESULT RcpUpdate(Control *c, BSTR rcp, int *ret)
{
    if (!(*ret = ready(c))) *ret = update(&c->s.rcp, 1);
    return S_OK;
}

static HRESULT RcpUpdateAbort(Control *c, int *ret)
{
    if (!(*ret = ready(c))) *ret = update(&c->s.rcp, 0);
    return S_OK;
}

static HRESULT get_MsrPrimaryAccountNumber(Control *c, int track, BSTR *ret) { *ret = msrField(&c->s, track, MSR_PAN); return S_OK; }
static HRESULT get_MsrTrackData(Control *c, int track, BSTR *ret) { *ret = msrField(&c->s, track, MSR_DATA); return S_OK; }
static HRESULT get_MsrAdditionalData(Control *c, int track, BSTR *ret) { *ret = msrField(&c->s, track, MSR_ADDITIONAL); return S_OK; }
static HRESULT get_MsrDiscretionaryData(Control *c, int track, BSTR *ret) { *ret = msrField(&c->s, track, MSR_DISCRETIONARY); return S_OK; }
static HRESULT get_MsrExpirationDate(Control *c, int track, BSTR *ret) { *ret = msrField(&c->s, track, MSR_EXPIRATION); return S_OK; }
static HRESULT get_MsrServiceCode(Control *c, int track, BSTR *ret) { *ret = msrField(&c->s, track, MSR_SERVICE); return S_OK; }

static HRESULT GenerateIRN(Control *c, int *ret)
{
    if (!(*ret = ready(c))) *ret = ++c->s.irn;
    return S_OK;
}

static HRESULT CanDo(Control *c, int capability, VARIANT_BOOL *ret)
{
    *ret = 0;
    for (size_t i = 0; i < sizeof capabilities / sizeof *capabilities; i++)
        if (capabilities[i] == capability) *ret = TRUE_BOOL;
    return S_OK;
}

static HRESULT PurgeEndorserCartridge(Control *c, int level, int *ret)
{
    if (!(*ret = ready(c))) *ret = level == 0 || level == 1 ? OPOS_SUCCESS : OPOS_E_ILLEGAL;
    return S_OK;
}

static HRESULT ResetEndorserInkLevel(Control *c, int *ret) { *ret = ready(c); return S_OK; }

/* No image quality test fails on the stand-in. */
static HRESULT get_IQAResults(Control *c, int surface, int *ret) { *ret = ready(c); return S_OK; }

/* The licence check stays in force: no licence is ever granted here. */
static HRESULT get_IsScannerLicensed(Control *c, int license, VARIANT_BOOL *ret) { *ret = 0; return S_OK; }

static HRESULT SuspendDoubleFeedDetection(Control *c) { return S_OK; }

static HRESULT get_HandleWarningAsError(Control *c, int warning, VARIANT_BOOL *ret)
{
    Entry *e = find(c->s.warnings, warning, 0, 0, NULL);
    *ret = e && e->val[0] ? TRUE_BOOL : 0;
    return S_OK;
}

static HRESULT set_HandleWarningAsError(Control *c, int warning, VARIANT_BOOL value) { put(&c->s.warnings, warning, 0, 0, NULL)->val[0] = value != 0; return S_OK; }

static HRESULT SetVirtualEndorsementZone(Control *c, int edge, int x, int y, int cx, int cy, VARIANT_BOOL *ret)
{
    int zone[5] = {edge, x, y, cx, cy};
    memcpy(c->s.endorsement, zone, sizeof zone);
    c->s.endorsementSet = 1;
    *ret = TRUE_BOOL;
    return S_OK;
}

static HRESULT GetVirtualEndorsementZone(Control *c, int *edge, int *x, int *y, int *cx, int *cy, VARIANT_BOOL *ret)
{
    *edge = c->s.endorsement[0], *x = c->s.endorsement[1], *y = c->s.endorsement[2], *cx = c->s.endorsement[3], *cy = c->s.endorsement[4];
    *ret = c->s.endorsementSet ? TRUE_BOOL : 0;
    return S_OK;
}

/* Slots 0-2 IUnknown, 3-6 IDispatch, then IRDMOPOS's methods in their declared order. */
static void *rdmoposVtbl[] = {
    QueryInterface, AddRef, Release,
    notImplemented, notImplemented, notImplemented, notImplemented,
    get_OCRANumeric, set_OCRANumeric, get_OCRARecognitionResult, get_vConfig, set_vConfig,
    SOData, SODirectIO, SOError, SOOutputComplete, SOStatusUpdate, SOProcessID,
    CheckHealth, ClaimDevice, ClearInput, ClearOutput, Close, DirectIO, Open, ReleaseDevice,
    BeginInsertion, BeginRemoval, EndInsertion, EndRemoval, DeleteStoredImage, FtpImageUpload,
    GetConfiguration, GetImage, GetStoredImage, OCRAZoneAdd, OCRAZoneClear, ScannerPrint,
    SetConfiguration, SaveImage, get_OCRConfidenceResult, get_OCRRecognitionResult, OCRZoneAdd,
    OCRZoneClear, PortCRead, PortCWrite, FRANKRegionOverride, PortCWriteRead, VtcUpdate,
    VtcUpdateAbort, RcpUpdate, RcpUpdateAbort, get_MsrPrimaryAccountNumber, get_MsrTrackData,
    get_MsrAdditionalData, get_MsrDiscretionaryData, get_MsrExpirationDate, get_MsrServiceCode,
    GenerateIRN, CanDo, PurgeEndorserCartridge, ResetEndorserInkLevel, get_IQAResults,
    get_IsScannerLicensed, SuspendDoubleFeedDetection, get_HandleWarningAsError,
    set_HandleWarningAsError, SetVirtualEndorsementZone, GetVirtualEndorsementZone,
};

/* QueryInterface, AddRef, Release, EnumConnectionPoints, FindConnectionPoint. */
static void *containerVtbl[] = {
    ContainerQueryInterface, ContainerAddRef, ContainerRelease, notImplemented, FindConnectionPoint,
};

/* QueryInterface, AddRef, Release, GetConnectionInterface, GetConnectionPointContainer, Advise,
   Unadvise, EnumConnections. */
static void *connectionPointVtbl[] = {
    PointQueryInterface, PointAddRef, PointRelease, notImplemented, notImplemented, Advise,
    Unadvise, notImplemented,
};

/* ---- activation ---- */

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
    *ppv = NULL;
    if (memcmp(clsid, &CLSID_RDMOPOS, sizeof(GUID))) return REGDB_E_CLASSNOTREG;
    Control *c = calloc(1, sizeof(Control));
    c->vtbl = rdmoposVtbl;
    c->cpcVtbl = containerVtbl;
    c->cpVtbl = connectionPointVtbl;
    c->refs = 1;
    HRESULT hr = QueryInterface(c, iid, ppv);
    Release(c);
    return hr;
}
