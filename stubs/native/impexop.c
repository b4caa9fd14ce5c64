/* Stand-in for impexop.dll, the engine's import and export of operations items (scanning
   profiles, vulnerabilities, ports) and its packer of configuration files. The operations database
   (operationsprofiles.mdb) of this stand-in is the three files beside it, profiles.xml,
   vulnerabilities.xml and ports.xml, one item a line (<profile name="..." .../>); the program's own
   is in the data folder, which LANDETRO_DATA overrides. A session (InitializeImpex ..
   FinalizeImpex) copies items between it and an XML file; DoFile packs a folder's files into one
   file (op 100) and unpacks it (op 101). Paths may use backslashes. */
#include "u16.h"
#include <stdlib.h>
#include <dirent.h>
#include <unistd.h>

#define IMPEX_WRITTEN 1
#define IMPEX_DROPPED 2   /* the name exists in the target: not written */
#define IMPEX_NOT_FOUND 8 /* no such item in the source */
#define MAX_LINES 4096

static const char *KINDS[] = { "profile", "vulnerability", "port" };
static const char *FILES[] = { "profiles.xml", "vulnerabilities.xml", "ports.xml" };
static const char *ROOTS[] = { "profiles", "vulnerabilities", "ports" };

typedef struct { char *lines[MAX_LINES]; int count; char head[4096]; } item_file;

static item_file live[3], xml;
static char live_dir[4096], xml_path[4096];
static int writing;

static void to_path(const uint16_t *s, char *out, size_t cap)
{
    u16_to_utf8(s, out, cap);
    for (char *p = out; *p; p++) if (*p == '\\') *p = '/';
}

static void folder_of(const char *path, char *out, size_t cap)
{
    snprintf(out, cap, "%s", path);
    char *slash = strrchr(out, '/');
    if (slash) slash[1] = 0; else snprintf(out, cap, "./");
}

/* The folder of the operations database; the program's own (in its Data folder) is in the
   folder LANDETRO_DATA names, where set. */
static void ops_folder(const char *mdb, char *out, size_t cap)
{
    char own[4096], real_own[4096], real_mdb[4096];
    const char *env = getenv("LANDETRO_DATA");
    folder_of(mdb, out, cap);
    library_dir(own, sizeof own - 8);
    strcat(own, "Data");
    if (env && *env && realpath(own, real_own) && realpath(out, real_mdb) && !strcmp(real_own, real_mdb))
        snprintf(out, cap, "%s/", env);
}

static void free_file(item_file *f)
{
    for (int i = 0; i < f->count; i++) free(f->lines[i]);
    f->count = 0;
}

/* Reads the item lines (those holding an element with a name) of a file; 0 where it can't be read. */
static int read_items(const char *path, item_file *f)
{
    char line[16384];
    FILE *in = fopen(path, "r");
    free_file(f);
    f->head[0] = 0;
    if (!in) return 0;
    while (fgets(line, sizeof line, in))
    {
        if (strstr(line, " name=\"") && f->count < MAX_LINES) f->lines[f->count++] = strdup(line);
        else if (!f->count && strlen(f->head) + strlen(line) < sizeof f->head && !strstr(line, "</")) strcat(f->head, line);
    }
    fclose(in);
    return 1;
}

static int write_items(const char *path, const item_file *f, const char *root)
{
    FILE *out = fopen(path, "w");
    if (!out) return 0;
    if (f->head[0]) fputs(f->head, out);
    else fprintf(out, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<%s>\n", root);
    for (int i = 0; i < f->count; i++) fputs(f->lines[i], out);
    fprintf(out, "</%s>\n", root);
    fclose(out);
    return 1;
}

/* The name attribute as it is written in a line: the XML escapes of the name. */
static void quoted_name(const char *name, char *out, size_t cap)
{
    size_t n = snprintf(out, cap, " name=\"");
    for (; *name && n + 8 < cap; name++)
    {
        if (*name == '&') n += snprintf(out + n, cap - n, "&amp;");
        else if (*name == '<') n += snprintf(out + n, cap - n, "&lt;");
        else if (*name == '>') n += snprintf(out + n, cap - n, "&gt;");
        else if (*name == '"') n += snprintf(out + n, cap - n, "&quot;");
        else out[n++] = *name;
    }
    snprintf(out + n, cap - n, "\"");
}

static int find_item(const item_file *f, int kind, const char *name)
{
    char element[64], attribute[2048];
    snprintf(element, sizeof element, "<%s ", KINDS[kind]);
    quoted_name(name, attribute, sizeof attribute);
    for (int i = 0; i < f->count; i++)
        if (strstr(f->lines[i], element) && strstr(f->lines[i], attribute)) return i;
    return -1;
}

/* The line with its name attribute set to the new name. */
static char *renamed(const char *line, const char *name, const char *new_name)
{
    char old_attr[2048], new_attr[2048];
    quoted_name(name, old_attr, sizeof old_attr);
    quoted_name(new_name, new_attr, sizeof new_attr);
    const char *at = strstr(line, old_attr);
    char *out = malloc(strlen(line) + strlen(new_attr) + 1);
    memcpy(out, line, at - line);
    strcpy(out + (at - line), new_attr);
    strcat(out, at + strlen(old_attr));
    return out;
}

static void add_line(item_file *f, int at, char *line)
{
    if (at >= 0) { free(f->lines[at]); f->lines[at] = line; }
    else if (f->count < MAX_LINES) f->lines[f->count++] = line;
    else free(line);
}

/* The path of an operations database's file of this kind. */
static void database_file(const char *folder, int kind, char *out, size_t cap)
{
    snprintf(out, cap, "%s%s", folder, FILES[kind]);
}

/* Reads an operations database's three files into live. */
static void read_database(const char *folder)
{
    char item_path[4200];
    for (int k = 0; k < 3; k++)
    {
        database_file(folder, k, item_path, sizeof item_path);
        read_items(item_path, &live[k]);
    }
}

/* openMode 1 reads the XML for an import; 0 starts a new XML for an export. 0: done, 1: the XML
   can't be read. */
int InitializeImpex(const uint16_t *mdb, const uint16_t *file, int mode)
{
    char path[4096];
    to_path(mdb, path, sizeof path);
    ops_folder(path, live_dir, sizeof live_dir);
    to_path(file, xml_path, sizeof xml_path);
    read_database(live_dir);
    writing = mode == 0;
    if (writing) { free_file(&xml); xml.head[0] = 0; return 0; }
    return read_items(xml_path, &xml) ? 0 : 1;
}

/* Import: copies the item from the XML into the database under the new name. On a clash
   DropOnConflict (0) writes nothing, SkipOnConflict (1) adds it beside the existing one and
   RenameOnConflict (2) writes it over the item of the new name. Export: copies the item from the
   database into the XML. */
int64_t ImpexOne(const uint16_t *item, const uint16_t *group, const uint16_t *new_name, int op, int kind, int conflict)
{
    char name[1024], target_name[1024];
    if (kind < 0 || kind > 2) return IMPEX_NOT_FOUND;
    u16_to_utf8(item, name, sizeof name);
    u16_to_utf8(new_name, target_name, sizeof target_name);
    item_file *source = op == 0 ? &xml : &live[kind], *target = op == 0 ? &live[kind] : &xml;
    int from = find_item(source, kind, name);
    if (from < 0) return IMPEX_NOT_FOUND;
    int to = find_item(target, kind, target_name);
    if (to >= 0 && op == 0 && conflict == 0) return IMPEX_DROPPED;
    add_line(target, op == 0 && conflict == 1 ? -1 : to, renamed(source->lines[from], name, target_name));
    return IMPEX_WRITTEN;
}

/* Writes what the session changed: the database after an import, the XML after an export. 0:
   done, 1: it can't be written. */
int FinalizeImpex(int op)
{
    char item_path[4200];
    int ok = 1;
    if (op == 1) ok = write_items(xml_path, &xml, "operationsprofiles");
    else
        for (int k = 0; k < 3; k++)
        {
            database_file(live_dir, k, item_path, sizeof item_path);
            ok &= write_items(item_path, &live[k], ROOTS[k]);
        }
    return ok ? 0 : 1;
}

/* Writes all the items of an operations database into one XML. */
int ExportAll(const uint16_t *mdb, const uint16_t *file)
{
    char path[4096], folder[4096];
    item_file all = { { 0 }, 0, "" };
    to_path(mdb, path, sizeof path);
    ops_folder(path, folder, sizeof folder);
    to_path(file, path, sizeof path);
    read_database(folder);
    for (int k = 0; k < 3; k++)
    {
        for (int i = 0; i < live[k].count && all.count < MAX_LINES; i++) all.lines[all.count++] = strdup(live[k].lines[i]);
        free_file(&live[k]);
    }
    int ok = write_items(path, &all, "operationsprofiles");
    free_file(&all);
    return ok ? 0 : 1;
}

/* 100 packs every other file of the package's folder into the package: a line "LNSSPACK", then
   for each file its name and size on a line, its bytes and a line end. 101 unpacks a package into
   its folder. 0: done, 1: failed. */
int DoFile(const uint16_t *file, int op)
{
    char path[4096], folder[4096], entry[8192], line[4096];
    to_path(file, path, sizeof path);
    folder_of(path, folder, sizeof folder);
    if (op == 100)
    {
        FILE *out = fopen(path, "wb");
        DIR *dir = opendir(folder);
        if (!out || !dir) { if (out) fclose(out); if (dir) closedir(dir); return 1; }
        fputs("LNSSPACK\n", out);
        for (struct dirent *e; (e = readdir(dir));)
        {
            snprintf(entry, sizeof entry, "%s%s", folder, e->d_name);
            if (e->d_name[0] == '.' || !strcmp(entry, path)) continue;
            FILE *in = fopen(entry, "rb");
            if (!in) continue;
            fseek(in, 0, SEEK_END);
            long size = ftell(in);
            fseek(in, 0, SEEK_SET);
            fprintf(out, "%s %ld\n", e->d_name, size);
            for (int c; (c = fgetc(in)) != EOF;) fputc(c, out);
            fputc('\n', out);
            fclose(in);
        }
        closedir(dir);
        fclose(out);
        return 0;
    }
    if (op != 101) return 1;
    FILE *in = fopen(path, "rb");
    if (!in || !fgets(line, sizeof line, in) || strcmp(line, "LNSSPACK\n")) { if (in) fclose(in); return 1; }
    while (fgets(line, sizeof line, in))
    {
        char *space = strrchr(line, ' ');
        if (!space || strchr(line, '/')) break;
        long size = atol(space + 1);
        *space = 0;
        snprintf(entry, sizeof entry, "%s%s", folder, line);
        FILE *out = fopen(entry, "wb");
        for (long i = 0; i < size; i++) { int c = fgetc(in); if (c == EOF) break; if (out) fputc(c, out); }
        fgetc(in);
        if (out) fclose(out);
    }
    fclose(in);
    return 0;
}

/* Switches the scan-results database: an Access file that exists, or an SQL Server named.
   1: switched, 0: not. */
int ChangeDBBackend(void *app, void *label, const uint16_t *source, const uint16_t *user, const uint16_t *password, int win_auth, int type, int mode)
{
    char path[4096];
    to_path(source, path, sizeof path);
    if (type == 1) return path[0] != 0;
    return access(path, R_OK) == 0;
}

/* A new id, as the engine's ids are written. 0: done. */
int GenerateNewID(uint16_t *out)
{
    char id[40];
    FILE *random = fopen("/dev/urandom", "rb");
    unsigned char b[16] = { 0 };
    if (random) { if (fread(b, 1, 16, random) != 16) memset(b, 0, 16); fclose(random); }
    snprintf(id, sizeof id, "%02X%02X%02X%02X-%02X%02X-%02X%02X-%02X%02X-%02X%02X%02X%02X%02X%02X",
        b[0], b[1], b[2], b[3], b[4], b[5], b[6], b[7], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15]);
    utf8_to_u16(id, out, 37);
    return 0;
}
