/* Plain stand-in for the mail client behind MAPI32.DLL (Simple MAPI MAPISendMail): instead of
 * opening a new message window it writes the message to an outbox folder, $MAPI_OUTBOX or else
 * ~/MAPI-Outbox: a folder per message with message.txt (recipients, subject, body, attachments)
 * and a copy of each attached file.
 * Build: gcc -shared -fPIC -o libmapi32.so mapi.c */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11
#define MAPI_DIALOG 0x00000008

/* The Simple MAPI structures: ULONG and FLAGS are 32-bit, the rest are pointers. */
typedef struct
{
    uint32_t ulReserved;
    uint32_t ulRecipClass;
    char *lpszName;
    char *lpszAddress;
    uint32_t ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct
{
    uint32_t ulReserved;
    uint32_t flFlags;
    uint32_t nPosition;
    char *lpszPathName;
    char *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct
{
    uint32_t ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    uint32_t flFlags;
    MapiRecipDesc *lpOriginator;
    uint32_t nRecipCount;
    MapiRecipDesc *lpRecips;
    uint32_t nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

/* Creates the folder and its missing parents. */
static int make_dirs(const char *path)
{
    char buf[4096];
    snprintf(buf, sizeof buf, "%s", path);
    for (char *p = buf + 1; *p; p++)
    {
        if (*p != '/') continue;
        *p = 0;
        if (mkdir(buf, 0755) != 0 && errno != EEXIST) return -1;
        *p = '/';
    }
    return mkdir(buf, 0755) != 0 && errno != EEXIST ? -1 : 0;
}

static int copy_file(const char *from, const char *to)
{
    FILE *in = fopen(from, "rb");
    if (!in) return -1;
    FILE *out = fopen(to, "wb");
    if (!out)
    {
        fclose(in);
        return -1;
    }
    char buf[65536];
    size_t n;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, out);
    fclose(in);
    return fclose(out);
}

static const char *base_name(const char *path)
{
    const char *slash = strrchr(path, '/');
    const char *back = strrchr(path, '\\');
    if (back > slash) slash = back;
    return slash ? slash + 1 : path;
}

uint32_t MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *message, uint32_t flags, uint32_t reserved)
{
    static int count;
    char outbox[4096], dir[4096], path[4096];
    const char *env = getenv("MAPI_OUTBOX");
    (void)session;
    (void)uiParam;
    (void)reserved;
    if (!message) return MAPI_E_FAILURE;
    if (env && *env) snprintf(outbox, sizeof outbox, "%s", env);
    else snprintf(outbox, sizeof outbox, "%s/MAPI-Outbox", getenv("HOME") ? getenv("HOME") : ".");

    for (uint32_t i = 0; i < message->nFileCount; i++)
        if (!message->lpFiles[i].lpszPathName || access(message->lpFiles[i].lpszPathName, R_OK) != 0)
            return MAPI_E_ATTACHMENT_NOT_FOUND;

    char stamp[32];
    time_t now = time(NULL);
    strftime(stamp, sizeof stamp, "%Y%m%d-%H%M%S", localtime(&now));
    snprintf(dir, sizeof dir, "%s/%s-%d-%d", outbox, stamp, (int)getpid(), ++count);
    if (make_dirs(dir) != 0) return MAPI_E_FAILURE;

    snprintf(path, sizeof path, "%s/message.txt", dir);
    FILE *f = fopen(path, "w");
    if (!f) return MAPI_E_FAILURE;
    for (uint32_t i = 0; i < message->nRecipCount; i++)
    {
        MapiRecipDesc *r = &message->lpRecips[i];
        fprintf(f, "%s: %s <%s>\n", r->ulRecipClass == 2 ? "Cc" : r->ulRecipClass == 3 ? "Bcc" : "To",
                r->lpszName ? r->lpszName : "", r->lpszAddress ? r->lpszAddress : "");
    }
    fprintf(f, "Subject: %s\n", message->lpszSubject ? message->lpszSubject : "");
    fprintf(f, "Dialog: %s\n", flags & MAPI_DIALOG ? "yes" : "no");
    for (uint32_t i = 0; i < message->nFileCount; i++)
    {
        MapiFileDesc *a = &message->lpFiles[i];
        const char *name = a->lpszFileName && *a->lpszFileName ? a->lpszFileName : base_name(a->lpszPathName);
        fprintf(f, "Attachment: %s (%s)\n", base_name(name), a->lpszPathName);
        snprintf(path, sizeof path, "%s/%s", dir, base_name(name));
        if (copy_file(a->lpszPathName, path) != 0)
        {
            fclose(f);
            return MAPI_E_FAILURE;
        }
    }
    fprintf(f, "\n%s", message->lpszNoteText ? message->lpszNoteText : "");
    return fclose(f) == 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}
