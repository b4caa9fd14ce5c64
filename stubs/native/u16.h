/* Helpers shared by the native stand-ins: the managed callers pass UTF-16 strings
   (CharSet.Unicode), which are 2-byte units here, not wchar_t. */
#ifndef U16_H
#define U16_H
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <dlfcn.h>
#include <stdlib.h>
#include <sys/stat.h>

/* UTF-16 to UTF-8, at most cap-1 bytes, always terminated. */
static void u16_to_utf8(const uint16_t *s, char *out, size_t cap)
{
    size_t n = 0;
    for (; s && *s && n + 4 < cap; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | (c >> 18); out[n++] = 0x80 | ((c >> 12) & 0x3F); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

/* UTF-8 to UTF-16 into a buffer of max units, always terminated; returns the units written. */
static int utf8_to_u16(const char *s, uint16_t *out, int max)
{
    int n = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p && n + 2 < max) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0) { c = ((c & 15) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0) { c = ((c & 31) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) { c -= 0x10000; out[n++] = 0xD800 + (c >> 10); out[n++] = 0xDC00 + (c & 0x3FF); }
        else out[n++] = (uint16_t)c;
    }
    if (max > 0) out[n] = 0;
    return n;
}

/* The folder this library was loaded from, with a trailing slash. */
static void library_dir(char *out, size_t cap)
{
    Dl_info info;
    out[0] = 0;
    if (dladdr((void *)library_dir, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        if (slash && (size_t)(slash - info.dli_fname + 1) < cap) {
            memcpy(out, info.dli_fname, slash - info.dli_fname + 1);
            out[slash - info.dli_fname + 1] = 0;
        }
    }
}

/* Opens a log of the stand-ins for appending: name in the folder LANDETRO_LOGDIR names, else in
   Logs beside this library; null where it can't be opened. */
static FILE *open_log(const char *name)
{
    char path[4096];
    const char *env = getenv("LANDETRO_LOGDIR");
    if (env && *env) snprintf(path, sizeof path - 256, "%s/", env);
    else { library_dir(path, sizeof path - 256); strcat(path, "Logs/"); }
    mkdir(path, 0777);
    strcat(path, name);
    return fopen(path, "a");
}
#endif
