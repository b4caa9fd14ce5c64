/* Stand-in for commondlg.dll, the native dialogs. DisplayPatchInfoExNoOwner shows a patch's
   information window; this stand-in shows none: each call is recorded as a line
   "Q number|title|database" in commondlg.log, in the folder LANDETRO_LOGDIR names, else in Logs
   beside this library. */
#include "u16.h"

void DisplayPatchInfoExNoOwner(const uint16_t *qnumber, const uint16_t *title, const uint16_t *language)
{
    char q[256], t[2048], l[512];
    FILE *f = open_log("commondlg.log");
    if (!f) return;
    u16_to_utf8(qnumber, q, sizeof q);
    u16_to_utf8(title, t, sizeof t);
    u16_to_utf8(language, l, sizeof l);
    fprintf(f, "%s|%s|%s\n", q, t, l);
    fclose(f);
}
