/* Stand-in for the native crypto provider xpki1.dll: the eight exports BrisaFen.Elroro calls, with
   the struct layouts of BrisaFen/src/Structs. A profile folder keeps its own certificate in
   local.pse and the others in local.gdbm, a certificate a line ('#' starts a comment):
       serial <TAB> issuer <TAB> subject <TAB> extended key usage OIDs, comma-separated
   SignAndEncryptFile writes a text envelope naming the signer and the receivers, with a digest,
   around the content; nothing is really signed or encrypted. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define E_OK 0
#define E_INVALID_PARAMETER 0xE0700002
#define E_INVALID_CONTEXT 0xE0700003
#define E_OPERATION_NOT_SUPPORTED 0xE0700004
#define E_INVALID_FLAG 0xE0700005
#define E_NO_MEMORY 0xE0700006
#define E_VERIFY_FORMAT 0xE070001A
#define E_DECRYPT_NO_RECIPIENT 0xE0700026
#define E_OPEN_PSE 0xE070002D
#define E_OPEN_LOCALSTORE 0xE070002E
#define E_INVALID_SIGNATURE 0xE0700042
#define E_CERT_NOT_FOUND 0xE0700046
#define E_DECRYPT_FORMAT 0xE0700083
#define E_OPEN_INFILE 0xE070008B
#define E_OPEN_OUTFILE 0xE070008C
#define E_WRITE_FILE 0xE070008E

#define CRYPT_LOCAL 1
#define FIND_MY 0x01
#define FIND_ALL 0x02
#define INFO_SERIAL 0x01
#define INFO_ISSUER 0x02
#define INFO_SUBJECT 0x04
#define INFO_EXTKEYUSAGE 0x400
#define MAX_CONTEXTS 64

typedef struct
{
    uint32_t Len;
    void *Buf;
} MemBlk;

typedef struct
{
    uint32_t Fields;
    char *Issuer, *SerialNumber, *Subject, *Algorithm;
    uint32_t NotBefore, NotAfter;
    char *IssuerUID, *SubjectUID;
    uint32_t KeyUsage, NotBeforePrivate, NotAfterPrivate;
    char *IssuerAltName[15], *SubjectAltName[15]; /* AltName: fifteen strings */
    char *KeyId;
    uint32_t PolicyNum;
    void *Policies;
    uint32_t ExtKeyUsageNum;
    char **ExtKeyUsage; /* ExtKeyUsageStruct: one string */
    uint32_t ExtensionNum;
    void *Extensions;
    MemBlk CertEncoded, CertHash;
} CertificateStruct;

typedef struct
{
    uint32_t Flag;
    void *MyCert;
    CertificateStruct CertTemplate;
    uint32_t Info;
} FindParams;

typedef struct
{
    uint32_t Num;
    CertificateStruct *Certificates;
} FindResult;

typedef struct
{
    size_t Size;
    uint32_t Flag;
    const char *Pse, *LocalStore, *Ldap;
} LocalParam;

typedef struct
{
    uint32_t Flag;
    void *CertId;
} SignParam;

typedef struct
{
    uint32_t Flag;
    void *CertId;
    uint32_t ReceiverNum;
    CertificateStruct *Receivers;
} EncryptParams;

typedef struct
{
    uint32_t Flag;
    void *CertId;
    uint32_t Info;
} DecryptParams;

typedef struct
{
    uint32_t Flag;
    void *MyCert;
    uint32_t KeyUsage, PolicyNum;
    void *Policies;
    uint32_t ExtKeyUsageNum;
    void *ExtKeyUsage;
    uint32_t ExtensionNum;
    void *Extensions;
    int32_t nSignToDelete;
    uint32_t MinSigns, Info;
} VerifyParams;

typedef struct
{
    uint32_t Status, Time;
    CertificateStruct *Certificate;
} SignStatus;

typedef struct
{
    uint32_t SignNum;
    SignStatus *SignStatuses;
} VerifyResult;

struct cert
{
    struct cert *next;
    char *serial, *issuer, *subject;
    char *eku[8];
    uint32_t neku;
    char line[];
};

/* certs: the own certificate first, then the others; extra: signers met in envelopes */
struct context
{
    struct cert *certs, *extra;
    uint32_t count;
    CertificateStruct *found;
};

static struct context *contexts[MAX_CONTEXTS];

static struct context *get(uint32_t ctx)
{
    return ctx && ctx <= MAX_CONTEXTS ? contexts[ctx - 1] : NULL;
}

static struct cert *parse_cert(const char *text)
{
    size_t n = strcspn(text, "\r\n");
    struct cert *c = calloc(1, sizeof *c + n + 1);
    char *f[4] = {0}, *p, *save;
    int i;

    memcpy(c->line, text, n);
    for (i = 0, p = c->line; i < 4 && p; i++)
    {
        f[i] = p;
        if ((p = strchr(p, '\t')))
            *p++ = 0;
    }
    if (!f[2] || !*f[0])
    {
        free(c);
        return NULL;
    }
    c->serial = f[0];
    c->issuer = f[1];
    c->subject = f[2];
    for (p = f[3] ? strtok_r(f[3], ",", &save) : NULL; p && c->neku < 8; p = strtok_r(NULL, ",", &save))
        c->eku[c->neku++] = p;
    return c;
}

static void free_certs(struct cert *c)
{
    struct cert *next;

    for (; c; c = next)
    {
        next = c->next;
        free(c);
    }
}

/* Reads the store a URL from LocalParam names ("pse://signed/<path>", "file://<path>"). */
static int load(const char *url, struct cert ***tail)
{
    const char *p = strstr(url, "://");
    char line[4096];
    int n = 0;
    FILE *f;

    p = p ? p + 3 : url;
    if (strncmp(p, "signed/", 7) == 0)
        p += 7;
    if (!(f = fopen(p, "r")))
        return -1;
    while (fgets(line, sizeof line, f))
        if (line[0] != '#' && (**tail = parse_cert(line)))
        {
            *tail = &(**tail)->next;
            n++;
        }
    fclose(f);
    return n;
}

static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *data = NULL;
    long n = -1;

    if (!f)
        return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (n = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0)
        data = malloc(n + 1);
    if (data && fread(data, 1, n, f) == (size_t)n)
    {
        data[n] = 0;
        *len = n;
    }
    else
    {
        free(data);
        data = NULL;
    }
    fclose(f);
    return data;
}

static int same(const struct cert *a, const struct cert *b)
{
    return strcmp(a->serial, b->serial) == 0 && strcmp(a->issuer, b->issuer) == 0;
}

/* The template's subject matches when each of its comma-separated parts is a part of the subject. */
static int has_part(const char *subject, const char *part)
{
    size_t n = strlen(part);
    const char *p;

    for (p = subject; (p = strstr(p, part)); p++)
        if ((p == subject || p[-1] == ',' || p[-1] == ' ') && (p[n] == 0 || p[n] == ','))
            return 1;
    return 0;
}

static int matches(const struct cert *k, const CertificateStruct *t)
{
    char buf[1024], *part, *save;
    uint32_t i, j;

    if ((t->Fields & INFO_SUBJECT) && t->Subject)
    {
        snprintf(buf, sizeof buf, "%s", t->Subject);
        for (part = strtok_r(buf, ",", &save); part; part = strtok_r(NULL, ",", &save))
            if (!has_part(k->subject, part + strspn(part, " ")))
                return 0;
    }
    if ((t->Fields & INFO_EXTKEYUSAGE) && t->ExtKeyUsage)
        for (i = 0; i < t->ExtKeyUsageNum; i++)
        {
            for (j = 0; j < k->neku && strcmp(k->eku[j], t->ExtKeyUsage[i]); j++)
                ;
            if (j == k->neku)
                return 0;
        }
    return 1;
}

static void fill(CertificateStruct *cs, struct cert *k, uint32_t info)
{
    memset(cs, 0, sizeof *cs);
    cs->Fields = info & (INFO_SERIAL | INFO_ISSUER | INFO_SUBJECT | INFO_EXTKEYUSAGE);
    cs->SerialNumber = k->serial;
    cs->Issuer = k->issuer;
    cs->Subject = k->subject;
    cs->ExtKeyUsageNum = k->neku;
    cs->ExtKeyUsage = k->eku;
}

static unsigned long long fnv(unsigned long long h, const void *p, size_t n)
{
    const unsigned char *b = p;

    while (n--)
        h = (h ^ *b++) * 1099511628211ULL;
    return h;
}

static unsigned long long digest(const struct cert *signer, const char *data, size_t len)
{
    unsigned long long h = fnv(14695981039346656037ULL, signer->serial, strlen(signer->serial) + 1);

    return fnv(fnv(h, signer->issuer, strlen(signer->issuer) + 1), data, len);
}

/* Profiles by name are not kept here; Elroro.Start uses VCERT_InitializeEx. */
uint32_t VCERT_Initialize(const char *profile, uint32_t flag, uint32_t *ctx)
{
    return E_OPERATION_NOT_SUPPORTED;
}

uint32_t VCERT_InitializeEx(uint32_t prov, const LocalParam *param, uint32_t *ctx)
{
    struct context *c;
    struct cert **tail;
    int i, own, others = 0;

    if (prov != CRYPT_LOCAL)
        return E_OPERATION_NOT_SUPPORTED;
    if (!param || !param->Pse || !param->LocalStore)
        return E_INVALID_PARAMETER;
    for (i = 0; i < MAX_CONTEXTS && contexts[i]; i++)
        ;
    if (i == MAX_CONTEXTS || !(c = calloc(1, sizeof *c)))
        return E_NO_MEMORY;
    tail = &c->certs;
    own = load(param->Pse, &tail);
    if (own < 1 || (others = load(param->LocalStore, &tail)) < 0)
    {
        free_certs(c->certs);
        free(c);
        return own < 1 ? E_OPEN_PSE : E_OPEN_LOCALSTORE;
    }
    c->count = own + others;
    contexts[i] = c;
    *ctx = i + 1;
    return E_OK;
}

uint32_t VCERT_FindCert(uint32_t ctx, const FindParams *fp, FindResult *fr)
{
    struct context *c = get(ctx);
    struct cert *k;
    uint32_t n = 0;

    if (!c)
        return E_INVALID_CONTEXT;
    if (!(fp->Flag & (FIND_MY | FIND_ALL)))
        return E_INVALID_FLAG;
    free(c->found);
    if (!(c->found = calloc(c->count, sizeof *c->found)))
        return E_NO_MEMORY;
    for (k = c->certs; k && (k == c->certs || (fp->Flag & FIND_ALL)); k = k->next)
        if (matches(k, &fp->CertTemplate))
            fill(&c->found[n++], k, fp->Info);
    fr->Num = n;
    fr->Certificates = c->found;
    return E_OK;
}

uint32_t VCERT_SignAndEncryptFile(uint32_t ctx, const SignParam *sp, const EncryptParams *ep,
                                  const char *in, const char *out)
{
    struct context *c = get(ctx);
    struct cert *me;
    const CertificateStruct *r;
    char *data;
    size_t len;
    uint32_t i;
    int ok;
    FILE *f;

    if (!c)
        return E_INVALID_CONTEXT;
    if (!ep->ReceiverNum || !ep->Receivers)
        return E_INVALID_PARAMETER;
    for (i = 0; i < ep->ReceiverNum; i++)
        if (!ep->Receivers[i].SerialNumber || !ep->Receivers[i].Issuer)
            return E_INVALID_PARAMETER;
    if (!(data = read_file(in, &len)))
        return E_OPEN_INFILE;
    if (!(f = fopen(out, "wb")))
    {
        free(data);
        return E_OPEN_OUTFILE;
    }
    me = c->certs;
    fprintf(f, "XPKI1 ENVELOPE\nSIGNER %s\t%s\t%s\t", me->serial, me->issuer, me->subject);
    for (i = 0; i < me->neku; i++)
        fprintf(f, "%s%s", i ? "," : "", me->eku[i]);
    for (i = 0, r = ep->Receivers; i < ep->ReceiverNum; i++, r++)
        fprintf(f, "\nRECEIVER %s\t%s\t%s", r->SerialNumber, r->Issuer, r->Subject ? r->Subject : "");
    fprintf(f, "\nSIGNED %lu %016llx\nLENGTH %zu\n\n", (unsigned long)time(NULL), digest(me, data, len), len);
    ok = fwrite(data, 1, len, f) == len;
    ok = (fclose(f) == 0) && ok;
    free(data);
    return ok ? E_OK : E_WRITE_FILE;
}

/* The decrypt result is the sender's certificate; the signer's status is E_OK for a signer in the
   profile's stores, E_CERT_NOT_FOUND for another, E_INVALID_SIGNATURE when the digest differs. */
uint32_t VCERT_DecryptAndVerifyFile(uint32_t ctx, const DecryptParams *dp, const VerifyParams *vp,
                                    const char *in, const char *out, CertificateStruct *dr, VerifyResult *vr)
{
    struct context *c = get(ctx);
    struct cert *signer = NULL, *r, *k;
    char *data, *body, *line, *save;
    size_t len, n = (size_t)-1;
    unsigned long t = 0;
    unsigned long long dg = 0;
    uint32_t err = E_OK;
    int mine = 0;
    SignStatus *st;
    FILE *f;

    if (!c)
        return E_INVALID_CONTEXT;
    if (!(data = read_file(in, &len)))
        return E_OPEN_INFILE;
    body = strstr(data, "\n\n");
    if (strncmp(data, "XPKI1 ENVELOPE\n", 15) != 0 || !body)
    {
        free(data);
        return E_DECRYPT_FORMAT;
    }
    *body = 0;
    body += 2;
    for (line = strtok_r(data, "\n", &save); line; line = strtok_r(NULL, "\n", &save))
        if (strncmp(line, "SIGNER ", 7) == 0 && !signer)
            signer = parse_cert(line + 7);
        else if (strncmp(line, "RECEIVER ", 9) == 0 && (r = parse_cert(line + 9)))
        {
            mine |= same(r, c->certs);
            free(r);
        }
        else if (sscanf(line, "SIGNED %lu %llx", &t, &dg) < 2)
            sscanf(line, "LENGTH %zu", &n);
    if (!signer || n != len - (size_t)(body - data))
        err = signer ? E_DECRYPT_FORMAT : E_VERIFY_FORMAT;
    else if (!mine)
        err = E_DECRYPT_NO_RECIPIENT;
    else if (!(f = fopen(out, "wb")))
        err = E_OPEN_OUTFILE;
    else if ((fwrite(body, 1, n, f) != n) + (fclose(f) != 0))
        err = E_WRITE_FILE;
    if (err)
    {
        free(signer);
        free(data);
        return err;
    }
    for (k = c->certs; k && !same(k, signer); k = k->next)
        ;
    st = calloc(1, sizeof *st);
    st->Status = digest(signer, body, n) != dg ? E_INVALID_SIGNATURE : k ? E_OK : E_CERT_NOT_FOUND;
    st->Time = (uint32_t)t;
    if (k)
        free(signer);
    else
    {
        signer->next = c->extra;
        c->extra = k = signer;
    }
    st->Certificate = malloc(sizeof *st->Certificate);
    fill(st->Certificate, k, vp->Info);
    /* the marshaller frees the strings of the decrypt result it copies back; VCERT_FreeDecryptResult
       frees those of the copy it is handed */
    fill(dr, k, dp->Info);
    dr->SerialNumber = strdup(k->serial);
    dr->Issuer = strdup(k->issuer);
    dr->Subject = strdup(k->subject);
    vr->SignNum = 1;
    vr->SignStatuses = st;
    free(data);
    return E_OK;
}

uint32_t VCERT_FreeMem(uint32_t ctx, void *p)
{
    free(p);
    return E_OK;
}

uint32_t VCERT_FreeDecryptResult(uint32_t ctx, CertificateStruct *dr)
{
    if (!get(ctx))
        return E_INVALID_CONTEXT;
    free(dr->SerialNumber);
    free(dr->Issuer);
    free(dr->Subject);
    memset(dr, 0, sizeof *dr);
    return E_OK;
}

uint32_t VCERT_Uninitialize(uint32_t ctx)
{
    struct context *c = get(ctx);

    if (!c)
        return E_INVALID_CONTEXT;
    free_certs(c->certs);
    free_certs(c->extra);
    free(c->found);
    free(c);
    contexts[ctx - 1] = NULL;
    return E_OK;
}
