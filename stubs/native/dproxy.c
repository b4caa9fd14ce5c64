/* Stand-in for dproxy.dll, the host of the scanner's native plug-in tools (securityscannerui.dll and
   the others), which are not here. It records each call as a line in dproxy.log (in the folder
   LANDETRO_LOGDIR names, else in Logs beside it): "LoadTool|library|plug-in",
   "SetToolParent|library", "ModuleCommToPlugin|xml", "GetActions|type|library", "FreeResources|".
   A loaded tool is a handle standing for it (there is no window) until the tools are freed; its
   actions are an actions XML with no actions. */
#include "u16.h"

#define MAX_TOOLS 64

static char tools[MAX_TOOLS][256];
static int tool_count;

static void record(const char *call, const char *a, const char *b)
{
    FILE *f = open_log("dproxy.log");
    if (!f) return;
    fprintf(f, "%s|%s%s%s\n", call, a, b ? "|" : "", b ? b : "");
    fclose(f);
}

/* The tool's handle: 1 + its place in the tools loaded; 0 where it isn't loaded. */
static intptr_t tool(const char *library, int load)
{
    for (int i = 0; i < tool_count; i++)
        if (!strcmp(tools[i], library)) return i + 1;
    if (!load || tool_count == MAX_TOOLS) return 0;
    snprintf(tools[tool_count], sizeof tools[0], "%s", library);
    return ++tool_count;
}

intptr_t LoadTool(void *parent, void *target, const uint16_t *library, const uint16_t *plugin)
{
    char name[256], id[256];
    u16_to_utf8(library, name, sizeof name);
    u16_to_utf8(plugin, id, sizeof id);
    record("LoadTool", name, id);
    return tool(name, 1);
}

intptr_t SetToolParent(void *parent, void *target, const uint16_t *library)
{
    char name[256];
    u16_to_utf8(library, name, sizeof name);
    record("SetToolParent", name, NULL);
    return tool(name, 0);
}

void ModuleCommToPlugin(const uint16_t *xml)
{
    char text[16384];
    u16_to_utf8(xml, text, sizeof text);
    record("ModuleCommToPlugin", text, NULL);
}

const char *GetActions(int type, const uint16_t *library)
{
    char name[256], kind[16];
    u16_to_utf8(library, name, sizeof name);
    snprintf(kind, sizeof kind, "%d", type);
    record("GetActions", kind, name);
    return "<Actions/>";
}

/* Frees the tools loaded: their handles stand for nothing any more. */
void FreeResources(void)
{
    record("FreeResources", "", NULL);
    tool_count = 0;
}
