/* Stand-in for hhctrl.ocx, the compiled-help viewer. It shows no window: each HtmlHelp call is
   recorded as a line "help file|topic" in hhctrl.log, in the folder LANDETRO_LOGDIR names, else
   in Logs beside this library, and 0 (no help window) is returned. */
#include "u16.h"

#define HH_DISPLAY_TOPIC 0

/* The callers marshal their strings as LPTStr, which Mono passes as UTF-8 here. */
intptr_t HtmlHelp(void *caller, const char *file, int command, intptr_t data)
{
    FILE *f = open_log("hhctrl.log");
    if (!f) return 0;
    /* With HH_DISPLAY_TOPIC, data is the topic's page, or 0 for the contents. */
    fprintf(f, "%s|%s\n", file ? file : "", command == HH_DISPLAY_TOPIC && data ? (const char *)data : "");
    fclose(f);
    return 0;
}
