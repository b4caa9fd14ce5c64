/* Stand-in for the kernel32.dll entry points on the jobs' paths. CallNamedPipe: a named pipe
   \\.\pipe\NAME is a Unix socket NAME in the temporary folder (TMPDIR, else /tmp); the call
   connects, sends the input buffer, reads the answer into the output buffer and closes. With no
   server it fails with ERROR_FILE_NOT_FOUND, as when no program has the pipe open. Mono serves
   kernel32.dll itself: an assembly that calls these maps them here in its <name>.dll.config. */
#include "u16.h"
#include <stdlib.h>
#include <errno.h>
#include <unistd.h>
#include <poll.h>
#include <sys/socket.h>
#include <sys/un.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_SEM_TIMEOUT 121

/* The callers pass the pipe name as a string marshalled by default: UTF-8 here. */
int CallNamedPipe(const char *name, const void *in, int in_size, void *out, int out_size,
                  unsigned int *bytes_read, unsigned int timeout)
{
    struct sockaddr_un address;
    const char *tmp = getenv("TMPDIR");
    const char *base = strrchr(name, '\\');
    int fd, n;
    struct pollfd wait;
    memset(&address, 0, sizeof address);
    address.sun_family = AF_UNIX;
    snprintf(address.sun_path, sizeof address.sun_path, "%s/%s", tmp && *tmp ? tmp : "/tmp", base ? base + 1 : name);
    *bytes_read = 0;
    fd = socket(AF_UNIX, SOCK_STREAM, 0);
    if (fd < 0) return 0;
    if (connect(fd, (struct sockaddr *)&address, sizeof address) != 0) {
        close(fd);
        errno = ERROR_FILE_NOT_FOUND;
        return 0;
    }
    if (write(fd, in, in_size) != in_size) { close(fd); return 0; }
    wait.fd = fd;
    wait.events = POLLIN;
    if (poll(&wait, 1, (int)timeout) <= 0) { close(fd); errno = ERROR_SEM_TIMEOUT; return 0; }
    n = read(fd, out, out_size);
    close(fd);
    if (n < 0) return 0;
    *bytes_read = n;
    return 1;
}
