/* Stand-in for the native logger (landetro_log.dll, and gfi_log.dll under its older name):
   gfilog_start_ex_w names a CSV file, and each entry is appended to it as one line
   "date,time,type,source,message". The file goes to the folder LANDETRO_LOGDIR names, else to
   Logs beside this library. */
#include "u16.h"
#include <stdlib.h>
#include <time.h>
#include <sys/stat.h>
#include <pthread.h>

#define MAX_LOGS 64
static char log_paths[MAX_LOGS][4096];
static pthread_mutex_t slots = PTHREAD_MUTEX_INITIALIZER;

static const char *type_name(uint32_t type)
{
    return type == 0 ? "Error" : type == 1 ? "Warning" : "Information";
}

/* Writes a CSV field, quoted, with inner quotes doubled. */
static void put_field(FILE *f, const char *s)
{
    fputc('"', f);
    for (; *s; s++) { if (*s == '"') fputc('"', f); fputc(*s, f); }
    fputc('"', f);
}

static int append(uint32_t handle, uint32_t type, const uint16_t *source, const uint16_t *message)
{
    char src[1024], msg[16384], stamp[32];
    if (handle < 1 || handle > MAX_LOGS || !log_paths[handle - 1][0]) return 0;
    FILE *f = fopen(log_paths[handle - 1], "a");
    if (!f) return 0;
    time_t now = time(NULL);
    strftime(stamp, sizeof stamp, "%Y-%m-%d,%H:%M:%S", localtime(&now));
    u16_to_utf8(source, src, sizeof src);
    u16_to_utf8(message, msg, sizeof msg);
    fprintf(f, "%s,%s,", stamp, type_name(type));
    put_field(f, src);
    fputc(',', f);
    put_field(f, msg);
    fputc('\n', f);
    fclose(f);
    return 1;
}

int gfilog_start_ex_w(uintptr_t *handle, const uint16_t *request, const uint16_t *source, int locking,
                      const uint16_t *log_file, const uint16_t *registry_key, int output_type, int limit)
{
    char dir[4096], name[1024];
    int i;
    const char *env = getenv("LANDETRO_LOGDIR");
    if (env && *env) snprintf(dir, sizeof dir, "%s/", env);
    else { library_dir(dir, sizeof dir - 8); strcat(dir, "Logs/"); }
    mkdir(dir, 0777);
    u16_to_utf8(log_file, name, sizeof name);
    pthread_mutex_lock(&slots);
    for (i = 0; i < MAX_LOGS && log_paths[i][0]; i++) ;
    if (i < MAX_LOGS && name[0]) {
        snprintf(log_paths[i], sizeof log_paths[i], "%s%s", dir, name);
        *handle = i + 1;
    }
    pthread_mutex_unlock(&slots);
    return i < MAX_LOGS && name[0];
}

int gfilog_AddLogEntry(uint32_t handle, uint32_t type, const uint16_t *source, const uint16_t *message)
{
    return append(handle, type, source, message);
}

int gfilog_log_w(uint32_t handle, uint32_t type, uint32_t error_no, void *buffer, uint32_t size,
                 const uint16_t *index, const uint16_t *message)
{
    /* The entry is the index text, then the message where there is one. */
    uint16_t line[8192], empty[1] = {0};
    int n = 0;
    for (; index && *index && n < 4000; index++) line[n++] = *index;
    if (message && message[0] && n < 4000) line[n++] = ' ';
    for (; message && *message && n < 8190; message++) line[n++] = *message;
    line[n] = 0;
    return append(handle, type, empty, line);
}

void gfilog_stop(uint32_t handle)
{
    pthread_mutex_lock(&slots);
    if (handle >= 1 && handle <= MAX_LOGS) log_paths[handle - 1][0] = 0;
    pthread_mutex_unlock(&slots);
}
