/* Stand-in for the two kernel32.dll calls BrisaFen.Elroro makes, LoadLibrary and GetProcAddress,
   over dlopen/dlsym. LoadLibrary("xpki1.dll") opens libxpki1.so from this library's own folder. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

void *LoadLibrary(const char *name)
{
    Dl_info self;
    char path[4096];
    const char *slash;
    size_t n = strlen(name);
    void *h;

    if (n > 4 && strcasecmp(name + n - 4, ".dll") == 0)
        n -= 4;
    dladdr((void *)LoadLibrary, &self);
    slash = strrchr(self.dli_fname, '/');
    snprintf(path, sizeof path, "%.*slib%.*s.so", slash ? (int)(slash - self.dli_fname + 1) : 0,
             self.dli_fname, (int)n, name);
    h = dlopen(path, RTLD_NOW);
    if (!h)
        errno = ENOENT;
    return h;
}

void *GetProcAddress(void *module, const char *name)
{
    return dlsym(module, name);
}
