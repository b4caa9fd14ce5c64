/* Stand-in for apistrings.dll, the branding and localized-string library: branding strings by
   number and localized strings by module and id, looked up in apistrings.txt beside this library.
   In that file a line "[section]" starts a section ("branding" or a module id) and each
   "id=text" line below it holds one string. */
#include "u16.h"
#include <stdlib.h>

#define MAX_MODULES 64
static char modules[MAX_MODULES][128];
static int module_count;

/* Finds id in section; copies the text into out. Returns 1 when found. */
static int lookup(const char *section, const char *id, char *out, size_t cap)
{
    char path[4096], line[4096], current[256] = "";
    int found = 0;
    library_dir(path, sizeof path - 16);
    strcat(path, "apistrings.txt");
    FILE *f = fopen(path, "r");
    out[0] = 0;
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == '[') {
            char *end = strchr(line, ']');
            if (end) { *end = 0; snprintf(current, sizeof current, "%s", line + 1); }
        } else if (strcasecmp(current, section) == 0) {
            char *eq = strchr(line, '=');
            if (eq && (size_t)(eq - line) == strlen(id) && strncmp(line, id, eq - line) == 0) {
                snprintf(out, cap, "%s", eq + 1);
                found = 1;
            }
        }
    }
    fclose(f);
    return found;
}

static int copy_out(const char *text, int found, uint16_t *buffer, int max)
{
    int n = utf8_to_u16(text, buffer, max);
    return found ? n : 0;
}

int LoadBrandingString(int id, uint16_t *buffer, int max)
{
    char key[32], text[4096];
    snprintf(key, sizeof key, "%d", id);
    return copy_out(text, lookup("branding", key, text, sizeof text), buffer, max);
}

int InitLSAPI(int *handle, const uint16_t *module_id, void *product_reg, void *product_dir)
{
    if (module_count >= MAX_MODULES) return 0;
    u16_to_utf8(module_id, modules[module_count], sizeof modules[0]);
    *handle = ++module_count;
    return 1;
}

int LoadString(int handle, const uint16_t *string_id, uint16_t *buffer, int max)
{
    char id[512], text[4096];
    u16_to_utf8(string_id, id, sizeof id);
    if (handle < 1 || handle > module_count) { copy_out("", 0, buffer, max); return 0; }
    return copy_out(text, lookup(modules[handle - 1], id, text, sizeof text), buffer, max);
}
