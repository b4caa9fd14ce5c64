/* Stand-in for lnssinstsql.dll, which hands out the product's database settings. For the
   database request it returns the connection string of the scan-results database stand-in:
   Data/scanresults.db beside this library, or in the folder LANDETRO_DATA names. */
#include "u16.h"
#include <stdlib.h>

/* The callers marshal both strings as LPTStr, which Mono passes as UTF-8 here; value holds
   1024 characters. */
int TroubleShooterData(const char *name, char *value)
{
    char dir[900];
    const char *env = getenv("LANDETRO_DATA");
    value[0] = 0;
    if (!name || strcmp(name, "DATABASE_REQUEST_ID_PLACEHOLDER") != 0) return 0;
    if (env && *env) snprintf(dir, sizeof dir, "%s/", env);
    else { library_dir(dir, sizeof dir - 8); strcat(dir, "Data/"); }
    snprintf(value, 1024, "Data Source=%sscanresults.db", dir);
    return 1;
}
