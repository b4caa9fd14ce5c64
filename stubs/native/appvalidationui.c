/* Stand-in for appvalidationui.dll, the native dialog in which the user validates the automatic
   uninstall of an application (on a test computer through a remote desktop, or as it is). It
   shows no dialog: it records the application as validated in Data/autoremediation.xml beside
   this library (or in the folder LANDETRO_DATA names) and asks for no remote desktop (an empty
   computer name). */
#include "u16.h"
#include <stdlib.h>

/* Writes s into f with the XML attribute escapes. */
static void put_attribute(FILE *f, const char *s)
{
    for (; *s; s++) {
        if (*s == '&') fputs("&amp;", f);
        else if (*s == '<') fputs("&lt;", f);
        else if (*s == '"') fputs("&quot;", f);
        else fputc(*s, f);
    }
}

void ProcessData(const uint16_t *name, const uint16_t *version, const uint16_t *publisher, uint16_t *result)
{
    char path[4096], line[8192], app[1024], ver[512], pub[512];
    const char *env = getenv("LANDETRO_DATA");
    FILE *in, *out;
    result[0] = 0;
    if (env && *env) snprintf(path, sizeof path - 32, "%s/", env);
    else { library_dir(path, sizeof path - 32); strcat(path, "Data/"); }
    strcat(path, "autoremediation.xml");
    u16_to_utf8(name, app, sizeof app);
    u16_to_utf8(version, ver, sizeof ver);
    u16_to_utf8(publisher, pub, sizeof pub);

    /* The file is rewritten with its applications, patches and properties, and this application
       after them. */
    char temp[4200];
    snprintf(temp, sizeof temp, "%s.tmp", path);
    out = fopen(temp, "w");
    if (!out) return;
    fputs("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<autoremediation>\n", out);
    in = fopen(path, "r");
    if (in) {
        while (fgets(line, sizeof line, in))
            if (strstr(line, "<application ") || strstr(line, "<patch ") || strstr(line, "<property ")) fputs(line, out);
        fclose(in);
    }
    fputs("  <application name=\"", out); put_attribute(out, app);
    fputs("\" version=\"", out); put_attribute(out, ver);
    fputs("\" publisher=\"", out); put_attribute(out, pub);
    fputs("\" validated=\"1\" />\n</autoremediation>\n", out);
    fclose(out);
    rename(temp, path);
}
